namespace FenvaRix.RegistSoftInfo
{
    /// <summary>
    /// Distinct from the static FenvaRix.RegistInfo class; the namespace decides which one a
    /// caller gets.
    /// </summary>
    class RegistInfo
    {
        public const string EvreTix = "0071008501230069011201110092011101050090";
        public const string wEbCAmFORwiN = "012200750107006700680115007900790085012501140078";
        public const int REGISTER_STATUS_REGISTERED = 0;
        public const int ERROR_SYSTEM_HASBEENCRACK = 10053;
    }
}
