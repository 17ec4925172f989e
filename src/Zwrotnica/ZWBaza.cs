using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using SelroTro.Ogolne;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Dostęp do bazy danych ERP. Każde wywołanie otwiera własne połączenie, bo dane są
    /// pobierane także z wątków BackgroundWorker. Parametry podaje się parami: nazwa, wartość.
    /// </summary>
    public static class ZWBaza
    {
        /// <summary>
        /// The connection is returned open, and the caller owns it and must dispose it.
        /// </summary>
        public static MySqlConnection Polacz()
        {
            MySqlConnection polaczenie = new MySqlConnection(CLOgolne.PolaczenieBazy);
            polaczenie.Open();
            return polaczenie;
        }

        public static MySqlCommand Polecenie(MySqlConnection polaczenie, string sql, params object[] parametry)
        {
            MySqlCommand polecenie = new MySqlCommand(sql, polaczenie);
            // The arguments are read as name/value pairs. An odd count throws
            // IndexOutOfRangeException, and each name must be a string. A null value is sent as
            // DBNull, so the SQL receives NULL.
            for (int i = 0; i < parametry.Length; i += 2)
                polecenie.Parameters.AddWithValue((string)parametry[i], parametry[i + 1] ?? DBNull.Value);
            return polecenie;
        }

        public static DataTable Tabela(MySqlConnection polaczenie, string sql, params object[] parametry)
        {
            DataTable tabela = new DataTable();
            // The connection is already open, so the adapter only reads; the filled table does not
            // depend on the connection afterwards.
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(Polecenie(polaczenie, sql, parametry)))
                adapter.Fill(tabela);
            return tabela;
        }

        public static DataTable Tabela(string sql, params object[] parametry)
        {
            // The table stays usable after the connection is disposed.
            using (MySqlConnection polaczenie = Polacz())
                return Tabela(polaczenie, sql, parametry);
        }

        public static int Wykonaj(MySqlConnection polaczenie, string sql, params object[] parametry)
        {
            // Returns the count that ExecuteNonQuery reports for the statement.
            return Polecenie(polaczenie, sql, parametry).ExecuteNonQuery();
        }

        public static int Wykonaj(string sql, params object[] parametry)
        {
            using (MySqlConnection polaczenie = Polacz())
                return Wykonaj(polaczenie, sql, parametry);
        }

        /// <summary>
        /// Pierwsza kolumna pierwszego wiersza albo null, gdy zapytanie nic nie zwróciło.
        /// </summary>
        public static object Wartosc(MySqlConnection polaczenie, string sql, params object[] parametry)
        {
            object wartosc = Polecenie(polaczenie, sql, parametry).ExecuteScalar();
            // No row and a NULL value both give null, so callers cannot tell the two apart.
            return wartosc == DBNull.Value ? null : wartosc;
        }

        public static object Wartosc(string sql, params object[] parametry)
        {
            using (MySqlConnection polaczenie = Polacz())
                return Wartosc(polaczenie, sql, parametry);
        }

        /// <summary>
        /// Wiersze zapytania jako napisy "kolumna0|kolumna1".
        /// </summary>
        public static string[] Pary(string sql, params object[] parametry)
        {
            List<string> lista = new List<string>();
            foreach (DataRow dr in Tabela(sql, parametry).Rows)
                lista.Add(dr[0] + "|" + dr[1]);
            return lista.ToArray();
        }
    }
}
