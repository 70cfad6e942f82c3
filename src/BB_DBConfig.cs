/*
 * Gives the SQLite database path inside the app's persistent data folder, fixed on first use.
 */
using UnityEngine;

public static class BB_DBConfig
{
    public static string dbpath = Application.persistentDataPath + "/bombguarddb.sqlite";
}
