// Stand-in for ClearCanvas.Dicom.Network.Scu (not served here): the study-root C-MOVE is handed on to dcmtk's movescu.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ClearCanvas.Dicom.Network.Scu
{
    public class StudyRootMoveScu : IDisposable
    {
        private readonly ClientAssociationParameters parameters;
        private readonly string destinationAe;
        private readonly List<string> studies = new List<string>();
        private readonly List<string> series = new List<string>();
        private readonly List<string> instances = new List<string>();

        public StudyRootMoveScu(string localAe, string remoteAe, string remoteHost, int remotePort, string destinationAe)
        {
            parameters = new ClientAssociationParameters(localAe, remoteAe, new System.Net.IPEndPoint(System.Net.Dns.GetHostAddresses(remoteHost)[0], remotePort));
            this.destinationAe = destinationAe;
        }

        public void AddStudyInstanceUid(string uid) => studies.Add(uid);

        public void AddSeriesInstanceUid(string uid) => series.Add(uid);

        public void AddSopInstanceUid(string uid) => instances.Add(uid);

        /// <summary>Asks the PACS to send the listed studies, series or images to the destination AE, and waits for its answer.</summary>
        public void Move()
        {
            var arguments = parameters.Peer();
            arguments.AddRange(new[] { "-S", "-aem", destinationAe, "-k", "0008,0052=" + (instances.Count > 0 ? "IMAGE" : series.Count > 0 ? "SERIES" : "STUDY"), "-k", "0020,000D=" + string.Join("\\", studies) });
            if (series.Count > 0) arguments.AddRange(new[] { "-k", "0020,000E=" + string.Join("\\", series) });
            if (instances.Count > 0) arguments.AddRange(new[] { "-k", "0008,0018=" + string.Join("\\", instances) });
            Trace.WriteLine(Dcmtk.Run("movescu", arguments));
        }

        public void Dispose()
        {
        }
    }
}
