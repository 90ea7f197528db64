namespace FenvaRix
{
    /// <summary>
    /// The values of ParamLists.IsRegist: Yes when checkRegCode accepted the licence, Yue in the
    /// trial.
    /// </summary>
    public enum RegeditStatus
    {
        Yes = 0,
        Yue = 1
    }
}
