namespace ExpoCanina.Trial
{
    /// <summary>
    /// Limiti della versione demo: il testo stampato al posto dei nomi
    /// </summary>
    public static class TrialLimiter
    {
        public const string TrialMessage = "Versione dimostrativa";
    }
}
