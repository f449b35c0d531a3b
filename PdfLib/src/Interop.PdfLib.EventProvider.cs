namespace PdfLib
{
    using System.Runtime.InteropServices;

    #region Event Provider Class 

    sealed partial class _DPdfEvents_EventProvider
    {
        /// <summary>
        /// Disconnects each sink helper still connected, by its cookie, and lets the connection
        /// point go. Nothing was connected when Init never ran.
        /// </summary>
        public void Finalize()
        {
            if (m_ConnectionPoint == null) return;
            foreach (_DPdfEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
            {
                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
            }
            m_aEventSinkHelpers.Clear();
            Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
        }
    } 

    #endregion // Event Provider Class 

}
