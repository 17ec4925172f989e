namespace SelroTro.ImportEksport
{
    /// <summary>
    /// Systemy księgowe eksportu. Liczby są zapisywane w konfiguracji użytkownika (EksportSystem),
    /// więc raz nadane nie mogą się zmieniać.
    /// </summary>
    public enum ExportTypes
    {
        XpertiFIKS = 0,
        XpertiFIKS_v2 = 1,
        XpertiFIKS_v3 = 2,
        XpertiFIKS_v4 = 3,
        XpertiFIKS_v5 = 4,
        XpertiFIKS_v6 = 5,
        XpertiFIKS_v7 = 6,
        RAKSSQL = 7,
        RAKSSQL_v2 = 8,
        CDNKlasyka = 9,
        CDNKlasyka_v2 = 10,
        eNova = 11,
        InneProgramyKsiegowe_v1 = 12,
        InneProgramyKsiegowe_v2 = 13,
        InneProgramyKsiegowe_v3 = 14,
        InneProgramyKsiegowe_v4 = 15,
        XpertiXL = 16
    }
}
