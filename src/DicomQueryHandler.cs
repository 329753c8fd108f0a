/*
 * Runs one DICOM C-FIND query against a remote application entity over a ClearCanvas client
 * association, driven by the library's callbacks. Callers set LocalAeTitle and, for the
 * patient-root case, PatientName, PatientId and StudyId, then call StartQuery, which records the
 * level and UID filters and opens the association. Once the peer accepts, OnReceiveAssociateAccept
 * sends a find request built from those stored fields. Each pending response is raised through
 * ResultReceived, and the first non-pending status triggers a release, after which
 * ReleaseCompleted fires and the client is disposed. Failures at each stage are reported through
 * logSource rather than thrown.
 */
using System;
using System.Net;

using ClearCanvas.Dicom;
using ClearCanvas.Dicom.Network;

namespace Interop
{
    /// <summary>
    /// Implements IDicomClientHandler so that DicomClient reports association events and responses
    /// back to this instance.
    /// </summary>
    internal sealed class DicomQueryHandler : IDicomClientHandler
    {
        #region Delegates

        public delegate void ReleaseCompletedHandler();

        public delegate void ResultReceivedHandler(DicomAttributeCollection ds);

        #endregion

        #region Var

        private string localAeTitle;

        private string queryLevel;

        private string studyInstanceUidFilter;

        private string seriesInstanceUidFilter;

        private string accessionNumberFilter;

        /// <summary>
        /// Set by StartQuery only when Connect succeeds; the response and release callbacks use
        /// this field, not their client parameter.
        /// </summary>
        private DicomClient client;

        /// <summary>
        /// Must be assigned before StartQuery, because the connect failure path and every callback
        /// invoke it without a null check.
        /// </summary>
        public OptionsCallback logSource;

        #endregion

        #region Event

        /// <summary>
        /// Raised once per pending C-FIND response with that response's data set; when no handler
        /// is attached, pending results are dropped and not logged.
        /// </summary>
        public event ResultReceivedHandler ResultReceived;

        public event ReleaseCompletedHandler ReleaseCompleted;

        #endregion

        #region Accessor

        public string LocalAeTitle
        {
            get { return localAeTitle; }
            set { localAeTitle = value; }
        }

        public string QueryLevel
        {
            get { return queryLevel; }
            set { queryLevel = value; }
        }

        public string StudyInstanceUidFilter
        {
            get { return studyInstanceUidFilter; }
            set { studyInstanceUidFilter = value; }
        }

        public string SeriesInstanceUidFilter
        {
            get { return seriesInstanceUidFilter; }
            set { seriesInstanceUidFilter = value; }
        }

        public string AccessionNumberFilter
        {
            get { return accessionNumberFilter; }
            set { accessionNumberFilter = value; }
        }

        public string PatientId { get; set; }

        public string PatientName { get; set; }

        public string StudyId { get; set; }

        #endregion

        #region Method

        /// <summary>
        /// The level and filters are only stored here, and SendFindRequest reads them when the peer
        /// accepts, so whatever these fields hold at that moment is what gets sent.
        /// </summary>
        public void StartQuery(
            string remoteAeTitle,
            string host,
            int port,
            string level,
            string studyInstanceUid,
            string seriesInstanceUid)
        {
            QueryLevel = level;
            StudyInstanceUidFilter = studyInstanceUid;
            SeriesInstanceUidFilter = seriesInstanceUid;

            try
            {
                // Takes the first address DNS returns for host; an unresolvable host throws into
                // the catch, so no association is attempted.
                var address = Dns.GetHostAddresses(host)[0];
                var aet = new ClientAssociationParameters(LocalAeTitle, remoteAeTitle, new IPEndPoint(address, port));

                var presentationContextId = (byte)0;
                // The context proposed here must match the one SendFindRequest later looks up: a
                // level equal to resource 26897 proposes the patient-root FIND model, and any
                // other level proposes the study-root model.
                if (level == StringResources.GetString(26897))
                {
                    presentationContextId = aet.AddPresentationContext(SopClass.PatientRootQueryRetrieveInformationModelFind);
                }
                else
                {
                    presentationContextId = aet.AddPresentationContext(SopClass.StudyRootQueryRetrieveInformationModelFind);
                }
                // Both little-endian transfer syntaxes are offered on the same context so the peer
                // can accept either one.
                aet.AddTransferSyntax(presentationContextId, TransferSyntax.ExplicitVrLittleEndian);
                aet.AddTransferSyntax(presentationContextId, TransferSyntax.ImplicitVrLittleEndian);

                client = DicomClient.Connect(aet, this);
            }
            catch (Exception e)
            {
                logSource(10, new[] { e.Message });
            }
        }

        private void SendFindRequest()
        {
            var message = new DicomMessage();
            var dataset = message.DataSet;
            dataset[DicomTags.QueryRetrieveLevel].SetStringValue(queryLevel);

            // Attributes set to an empty string are return keys with universal matching under the
            // DICOM query rules, so the peer fills them in, while non-empty values act as match
            // filters.
            var presentationContextId = (byte)0;
            if (queryLevel == StringResources.GetString(26897))
            {
                dataset[DicomTags.StudyInstanceUid].SetStringValue("");
                dataset[DicomTags.PatientsName].SetStringValue(PatientName);
                dataset[DicomTags.PatientId].SetStringValue(PatientId);
                dataset[DicomTags.AccessionNumber].SetStringValue("");
                dataset[DicomTags.StudyId].SetStringValue(StudyId);
                dataset[DicomTags.StudyDate].SetStringValue("");
                dataset[DicomTags.StudyDescription].SetStringValue("");
                dataset[DicomTags.PatientsBirthDate].SetStringValue("");
                dataset[DicomTags.PatientsAge].SetStringValue("");
                dataset[DicomTags.PatientsSex].SetStringValue("");

                // FindAbstractSyntax recovers the context id negotiated for the model proposed in
                // StartQuery.
                presentationContextId = client.AssociationParams.FindAbstractSyntax(SopClass.PatientRootQueryRetrieveInformationModelFind);
            }
            else if (queryLevel == StringResources.GetString(26908))
            {
                // This branch and the next both filter on the stored study UID, and the next one
                // also filters on the series UID, so those UIDs are taken from results of a query
                // one level higher.
                dataset[DicomTags.StudyInstanceUid].SetStringValue(StudyInstanceUidFilter);
                dataset[DicomTags.SeriesInstanceUid].SetStringValue("");
                dataset[DicomTags.PatientId].SetStringValue("");
                dataset[DicomTags.Modality].SetStringValue("");
                dataset[DicomTags.SeriesNumber].SetStringValue("");
                dataset[DicomTags.SeriesDate].SetStringValue("");
                dataset[DicomTags.SeriesDescription].SetStringValue("");
                dataset[DicomTags.NumberOfSeriesRelatedInstances].SetStringValue("");

                presentationContextId = client.AssociationParams.FindAbstractSyntax(SopClass.StudyRootQueryRetrieveInformationModelFind);
            }
            else if (queryLevel == StringResources.GetString(26921))
            {
                dataset[DicomTags.StudyInstanceUid].SetStringValue(StudyInstanceUidFilter);
                dataset[DicomTags.SeriesInstanceUid].SetStringValue(SeriesInstanceUidFilter);
                dataset[DicomTags.SopInstanceUid].SetStringValue("");
                dataset[DicomTags.InstanceNumber].SetStringValue("");
                dataset[DicomTags.SopClassUid].SetStringValue("");

                presentationContextId = client.AssociationParams.FindAbstractSyntax(SopClass.StudyRootQueryRetrieveInformationModelFind);
            }

            // Responses arrive asynchronously through OnReceiveResponseMessage rather than being
            // returned here.
            client.SendCFindRequest(presentationContextId, client.NextMessageID(), message);
            logSource(10, new[] { StringResources.GetString(26932) });
        }

        #endregion

        #region Inherited Methods

        /// <summary>
        /// Acceptance is the only point where the find request is sent, so a rejected or failed
        /// association never issues a query.
        /// </summary>
        public void OnReceiveAssociateAccept(DicomClient client, ClientAssociationParameters association)
        {
            logSource(10, new[] { string.Concat(new object[] { StringResources.GetString(26965), association.CallingAE, StringResources.GetString(6709), association.CalledAE, StringResources.GetString(27026), association.RemoteEndPoint }) });

            SendFindRequest();
        }

        public void OnReceiveAssociateReject(DicomClient client, ClientAssociationParameters association, DicomRejectResult result, DicomRejectSource source, DicomRejectReason reason)
        {
            logSource(10, new[] { StringResources.GetString(27031) + reason.ToString() });
        }

        public void OnReceiveRequestMessage(DicomClient client, ClientAssociationParameters association, byte presentationID, DicomMessage message)
        {
        }

        public void OnReceiveResponseMessage(DicomClient client, ClientAssociationParameters association, byte presentationID, DicomMessage message)
        {
            // Pending means one more match follows; any other status, success or failure alike,
            // marks the end of the query.
            if (message.Status.Status == DicomState.Pending)
            {
                if (ResultReceived != null)
                {
                    ResultReceived(message.DataSet);
                    logSource(10, new[] { StringResources.GetString(27092) });
                }
            }
            else
            {
                // Requesting release here leads to OnReceiveReleaseResponse, which raises
                // ReleaseCompleted and disposes the client.
                this.client.SendReleaseRequest();
            }
        }

        public void OnReceiveReleaseResponse(DicomClient client, ClientAssociationParameters association)
        {
            // The release is logged only when a ReleaseCompleted handler is attached; the client
            // is disposed either way.
            if (ReleaseCompleted != null)
            {
                ReleaseCompleted();
                logSource(10, new[] { StringResources.GetString(27153) });
            }
            this.client.Dispose();
        }

        /// <summary>
        /// Abort, rejection, network error and timeout only log; none of them releases or disposes
        /// the client or raises ReleaseCompleted.
        /// </summary>
        public void OnReceiveAbort(DicomClient client, ClientAssociationParameters association, DicomAbortSource source, DicomAbortReason reason)
        {
            logSource(10, new[] { StringResources.GetString(27198) + reason.ToString() });
        }

        public void OnNetworkError(DicomClient client, ClientAssociationParameters association, Exception e)
        {
            logSource(10, new[] { StringResources.GetString(27233) + e.Message });
        }

        public void OnDimseTimeout(DicomClient server, ClientAssociationParameters association)
        {
            logSource(10, new[] { string.Concat(new object[] { StringResources.GetString(27264), association.CallingAE, StringResources.GetString(6709), association.CalledAE, StringResources.GetString(27026), association.RemoteEndPoint }) });
        }

        #endregion
    }
}
