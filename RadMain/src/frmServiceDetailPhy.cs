namespace RadMain
{
    /// <summary>
    /// What the service dialog reads from the prescription form that opened it.
    /// </summary>
    public interface IPrescriptionForm
    {
        string PrescriptionDate { get; }
        void RefreshServiceDetail(bool scrollToBottom);
    }

    partial class frmPrescription : IPrescriptionForm
    {
        /// <summary>
        /// These are explicit implementations, so they can only be reached through
        /// IPrescriptionForm. They forward to each form's own members, which lets the same service
        /// dialog code serve both prescription forms.
        /// </summary>
        string IPrescriptionForm.PrescriptionDate { get { return PrescriptionDate; } }
        void IPrescriptionForm.RefreshServiceDetail(bool scrollToBottom) { RefreshServiceDetail(scrollToBottom); }
    }

    partial class frmPrescriptionPhy : IPrescriptionForm
    {
        string IPrescriptionForm.PrescriptionDate { get { return PrescriptionDate; } }
        void IPrescriptionForm.RefreshServiceDetail(bool scrollToBottom) { RefreshServiceDetail(scrollToBottom); }
    }

    /// <summary>
    /// The service line of a physiotherapy prescription: frmServiceDetail on a frmPrescriptionPhy parent.
    /// </summary>
    public class frmServiceDetailPhy : frmServiceDetail
    {
        /// <summary>
        /// The parent is typed frmPrescriptionPhy, so only a physiotherapy prescription can open
        /// this dialog. Every other argument goes to the base unchanged.
        /// </summary>
        public frmServiceDetailPhy(frmPrescriptionPhy parentForm, int insuranceId, Prescription_Service ps, bool isSpecial, bool janbaz, bool soldier, int doctorId)
            : base(parentForm, insuranceId, ps, isSpecial, janbaz, soldier, doctorId)
        {
        }

        /// <summary>
        /// This is the same as above, plus serviceKey for the base's keyed constructor.
        /// </summary>
        public frmServiceDetailPhy(frmPrescriptionPhy parentForm, int insuranceId, Prescription_Service ps, bool isSpecial, bool janbaz, bool soldier, int doctorId, int serviceKey)
            : base(parentForm, insuranceId, ps, isSpecial, janbaz, soldier, doctorId, serviceKey)
        {
        }
    }
}
