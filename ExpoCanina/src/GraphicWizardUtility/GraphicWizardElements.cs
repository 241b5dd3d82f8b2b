namespace ExpoCanina.GraphicWizardUtility
{
    /// <summary>
    /// Id degli elementi del wizard grafico, come li assegna GraphicWizardFiller
    /// </summary>
    public enum GraphicWizardElements
    {
        ImpostazioniGenerali = 1,
        GiudiciExpo = 2,
        RingExpo = 3,
        OutputRing = 4,
        Iscrizioni = 5,
        Coppie = 6,
        Gruppi = 7,
        Schede = 8,
        Votazioni = 9,
        Diplomi = 10,
        Classifica = 11,
        Web = 12
    }
}
