// Stand-in for ClearCanvas.Dicom.Network (not served here): the association and C-FIND are handed on to
// dcmtk's echoscu and findscu, and every answer comes back through IDicomClientHandler on the client's own thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace ClearCanvas.Dicom.Network
{
    public enum DicomRejectResult { Permanent = 1, Transient = 2 }

    public enum DicomRejectSource { ServiceUser = 1, ServiceProviderACSE = 2, ServiceProviderPresentation = 3 }

    public enum DicomRejectReason { NoReasonGiven = 1, ApplicationContextNotSupported = 2, CallingAETitleNotRecognized = 3, CalledAETitleNotRecognized = 7 }

    public enum DicomAbortSource { Unknown = 0 }

    public enum DicomAbortReason { NotSpecified = 0 }

    public interface IDicomClientHandler
    {
        void OnReceiveAssociateAccept(DicomClient client, ClientAssociationParameters association);
        void OnReceiveAssociateReject(DicomClient client, ClientAssociationParameters association, DicomRejectResult result, DicomRejectSource source, DicomRejectReason reason);
        void OnReceiveRequestMessage(DicomClient client, ClientAssociationParameters association, byte presentationID, DicomMessage message);
        void OnReceiveResponseMessage(DicomClient client, ClientAssociationParameters association, byte presentationID, DicomMessage message);
        void OnReceiveReleaseResponse(DicomClient client, ClientAssociationParameters association);
        void OnReceiveAbort(DicomClient client, ClientAssociationParameters association, DicomAbortSource source, DicomAbortReason reason);
        void OnNetworkError(DicomClient client, ClientAssociationParameters association, Exception e);
        void OnDimseTimeout(DicomClient client, ClientAssociationParameters association);
    }

    public class AssociationParameters
    {
        internal readonly List<Tuple<byte, SopClass, List<TransferSyntax>>> Contexts = new List<Tuple<byte, SopClass, List<TransferSyntax>>>();

        public string CallingAE { get; set; }
        public string CalledAE { get; set; }
        public IPEndPoint RemoteEndPoint { get; set; }

        public byte AddPresentationContext(SopClass sopClass)
        {
            var id = (byte)(Contexts.Count * 2 + 1);
            Contexts.Add(Tuple.Create(id, sopClass, new List<TransferSyntax>()));
            return id;
        }

        public void AddTransferSyntax(byte presentationContextId, TransferSyntax syntax) =>
            Contexts.First(c => c.Item1 == presentationContextId).Item3.Add(syntax);

        /// <summary>The id of the context proposed for the SOP class, or 0.</summary>
        public byte FindAbstractSyntax(SopClass sopClass) => Contexts.Where(c => c.Item2 == sopClass).Select(c => c.Item1).FirstOrDefault();

        /// <summary>dcmtk's arguments for calling AE, called AE, host and port.</summary>
        internal List<string> Peer() => new List<string> { "-aet", CallingAE, "-aec", CalledAE, RemoteEndPoint.Address.ToString(), RemoteEndPoint.Port.ToString() };
    }

    public class ClientAssociationParameters : AssociationParameters
    {
        public ClientAssociationParameters(string callingAE, string calledAE, IPEndPoint remoteEndPoint)
        {
            CallingAE = callingAE;
            CalledAE = calledAE;
            RemoteEndPoint = remoteEndPoint;
        }
    }

    public sealed class DicomClient : IDisposable
    {
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly IDicomClientHandler handler;
        private readonly ClientAssociationParameters parameters;
        private ushort messageId;

        private DicomClient(ClientAssociationParameters parameters, IDicomClientHandler handler)
        {
            this.parameters = parameters;
            this.handler = handler;
            new Thread(Run) { IsBackground = true, Name = "DicomClient" }.Start();
        }

        public AssociationParameters AssociationParams => parameters;

        /// <summary>Returns at once; the association's answer comes to the handler from the client's thread.</summary>
        public static DicomClient Connect(ClientAssociationParameters parameters, IDicomClientHandler handler)
        {
            var client = new DicomClient(parameters, handler);
            client.Post(client.Associate);
            return client;
        }

        public ushort NextMessageID() => ++messageId;

        public void SendCFindRequest(byte presentationID, ushort messageID, DicomMessage message)
        {
            var context = parameters.Contexts.FirstOrDefault(c => c.Item1 == presentationID);
            if (context == null) throw new DicomException("No presentation context " + presentationID + " was proposed");
            Post(() => Find(context, message));
        }

        public void SendReleaseRequest() => Post(() => handler.OnReceiveReleaseResponse(this, parameters));

        public void Dispose() => work.CompleteAdding();

        private void Post(Action action)
        {
            if (!work.IsAddingCompleted) work.Add(action);
        }

        private void Run()
        {
            foreach (var action in work.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e)
                {
                    try { handler.OnNetworkError(this, parameters, e); } catch { }
                }
            }
        }

        /// <summary>Negotiates an association with the peer (dcmtk echoscu) to learn whether it accepts this pair of AE titles.</summary>
        private void Associate()
        {
            var output = Dcmtk.Run("echoscu", parameters.Peer());
            if (output.Contains("Association Accepted")) handler.OnReceiveAssociateAccept(this, parameters);
            else Fail(output);
        }

        /// <summary>One C-FIND by dcmtk findscu: each match comes back as a Pending response, then the final status.</summary>
        private void Find(Tuple<byte, SopClass, List<TransferSyntax>> context, DicomMessage message)
        {
            var folder = Path.Combine(Path.GetTempPath(), "findscu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var arguments = parameters.Peer();
                arguments.AddRange(new[] { context.Item2.Model, "-X", "-od", folder });
                if (context.Item3.All(s => s == TransferSyntax.ImplicitVrLittleEndian)) arguments.Add("-xi");
                foreach (var attribute in message.DataSet)
                    arguments.AddRange(new[] { "-k", $"{attribute.Tag.TagValue >> 16:X4},{attribute.Tag.TagValue & 0xFFFF:X4}={attribute}" });
                var output = Dcmtk.Run("findscu", arguments);
                var final = Regex.Match(output, @"Received Final Find Response \((.*)\)");
                if (!final.Success)
                {
                    Fail(output);
                    return;
                }
                foreach (var file in Directory.GetFiles(folder, "rsp*.dcm").OrderBy(f => f))
                {
                    var response = new DicomFile();
                    response.Load(file);
                    handler.OnReceiveResponseMessage(this, parameters, context.Item1, new DicomMessage { DataSet = response.DataSet, Status = new DicomStatus(DicomState.Pending) });
                }
                var text = final.Groups[1].Value;
                var state = text.StartsWith("Success") ? DicomState.Success : text.StartsWith("Cancel") ? DicomState.Cancel : text.StartsWith("Warning") ? DicomState.Warning : DicomState.Failure;
                handler.OnReceiveResponseMessage(this, parameters, context.Item1, new DicomMessage { Status = new DicomStatus(state) });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private void Fail(string output)
        {
            if (output.Contains("Association Rejected"))
                handler.OnReceiveAssociateReject(this, parameters, Dcmtk.Parse<DicomRejectResult>(output, "Result: Rejected "), Dcmtk.Parse<DicomRejectSource>(output, "Source: "), Dcmtk.Parse<DicomRejectReason>(output, "Reason: "));
            else if (output.Contains("Association Aborted")) handler.OnReceiveAbort(this, parameters, DicomAbortSource.Unknown, DicomAbortReason.NotSpecified);
            else if (Regex.IsMatch(output, "DIMSE.*timeout", RegexOptions.IgnoreCase)) handler.OnDimseTimeout(this, parameters);
            else handler.OnNetworkError(this, parameters, new DicomException(output.Trim().Split('\n').Last()));
        }
    }

    /// <summary>Runs a dcmtk tool (Debian package dcmtk) and returns what it printed.</summary>
    internal static class Dcmtk
    {
        public static string Run(string tool, IEnumerable<string> arguments)
        {
            var all = new[] { "-v", "-to", "10", "-ta", "10" }.Concat(arguments);
            var info = new ProcessStartInfo(tool, string.Join(" ", all.Select(a => "\"" + (a ?? "").Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
            };
            using (var process = Process.Start(info))
            {
                var errors = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + errors.Result;
            }
        }

        /// <summary>The enum member named by the words after the marker in dcmtk's message, or the first member.</summary>
        public static T Parse<T>(string output, string marker) where T : struct
        {
            T value;
            var match = Regex.Match(output, Regex.Escape(marker) + "([^,\\r\\n]*)");
            return match.Success && Enum.TryParse(match.Groups[1].Value.Replace(" ", ""), true, out value) ? value : (T)Enum.GetValues(typeof(T)).GetValue(0);
        }
    }
}
