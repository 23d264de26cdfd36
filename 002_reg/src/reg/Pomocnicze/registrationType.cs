namespace reg.Pomocnicze
{
    /// <summary>
    /// Rodzaj licencji: plik rejestracji na tym komputerze albo klucz USB.
    /// </summary>
    public enum registrationType
    {
        standard = 0,
        hardwareKey,
        hardwareKey1,
        hardwareKey2
    }
}
