namespace DordeRa
{
    /// <summary>
    /// No values are given explicitly, so reordering the members changes their numbers.
    /// </summary>
    enum CustomerSupportStatus { NoInternet, CustomerNotFound, ComputerDateIsIncorrect, SupportEnded, WithSupport, ErrorOccurred }
}
