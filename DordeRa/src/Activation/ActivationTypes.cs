namespace DordeRa.Activation
{
    /// <summary>
    /// The values are the insurer IDs of the Insurance/Insurance2 tables (GetInsurerList); 0 in act.prz means none.
    /// </summary>
    public enum ActivationInsurer
    {
        Tamin = 103,
        Niroo = 104,
        Salamat = 105,
        KomitemEmdadeEmamKhomeini = 109,
        SanatNaft = 201
    }

    /// <summary>
    /// How an act.prz was made; stored as an int in the file.
    /// </summary>
    public enum ActivationMethod
    {
        Online = 0,
        Offline = 1,
        Trial = 2,
        FromOldSource = 3
    }
}
