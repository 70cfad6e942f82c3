/*
 * Wraps one SQLite file at BB_DBConfig.dbpath behind a lazily created singleton. Each public call
 * opens a new connection and command through OpenDB, runs one statement, and closes them through
 * CloseDB in a finally block, so no connection stays open between calls. The read methods turn
 * each row into a string array and pass it to T's Parse. InsertData builds its statement from T's
 * public fields. Exceptions are never passed back to the caller; each one calls Application.Quit.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// 创建数据库
/// </summary>
public class BB_DB
{
    private static BB_DB _instance;                     //属性用于创建实例
    private SqliteConnection conn;
    private SqliteCommand comm;
    private SqliteDataReader dataReader;
    private BB_DB()
    {

    }

    public static BB_DB Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BB_DB();
            }
            return _instance;
        }
    }


    private void OpenDB()
    {
        try
        {
            // The bundled file is copied only when no file exists yet, so later runs keep their
            // saved changes.
            if(!File.Exists(BB_DBConfig.dbpath))
            {
                WWW www = new WWW("jar:file://" + Application.dataPath + "!/assets/bombguarddb.sqlite");
                // This loop spins on the calling thread until the read finishes, so the bytes are
                // complete before they are written.
                while (!www.isDone)
                {
                    //Wait for finish
                    //等待读取完成
                }
                File.WriteAllBytes(BB_DBConfig.dbpath, www.bytes);
                www.Dispose();
            }
            conn = new SqliteConnection("Data Source = " + BB_DBConfig.dbpath);
            conn.Open();
            comm = conn.CreateCommand();
        }
        catch
        {
            Application.Quit();
        }
    }

    private void CloseDB()
    {
        try
        {
            if (dataReader != null)   //读取关闭
            {
                dataReader.Dispose();
            }
            if (conn != null)   //连接关闭
            {
                conn.Dispose();
            }
            if (comm != null)   //命令关闭
            {
                comm.Dispose();
            }
        }
        catch
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// 根据输出的sql语句返回查询数据列表
    /// </summary>
    /// <param name="sql">输入的sql语句</param>
    /// <returns>返回的数据列表</returns>
    public List<T> GetData<T>(string sql) where T : BB_IDataBase<T>, new()
    {
        List<T> tmpDataList = new List<T>();
        OpenDB();
        try
        {
            comm.CommandText = sql;     //sql语句
            dataReader = comm.ExecuteReader();
            // One array is reused for every row, so each row's values overwrite the ones from the
            // row before.
            string[] tmpStr = new string[dataReader.FieldCount];
            while (dataReader.Read())
            {
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    // Concatenating with an empty string turns every value into text: the integer
                    // 42 becomes "42", and a database null becomes an empty string.
                    tmpStr[i] = dataReader.GetValue(i) + "";
                }
                tmpDataList.Add(new T().Parse(tmpStr));
            }
        }
        catch
        {
            Application.Quit();
        }
        finally
        {
            CloseDB();
        }
        return tmpDataList;     //返回值，返回的是查询到的数据列表
    }
    public T GetSimpleData<T>(string sql) where T : BB_IDataBase<T>, new()
    {
        // If the query returns no rows, the caller gets this default-constructed T and not null.
        T tmpData = new T();
        OpenDB();
        try
        {
            comm.CommandText = sql;     //sql语句
            dataReader = comm.ExecuteReader();
            string[] tmpStr = new string[dataReader.FieldCount];
            while (dataReader.Read())
            {
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    tmpStr[i] = dataReader.GetValue(i) + "";
                }
                tmpData = new T().Parse(tmpStr);
                // Only the first row is parsed; any later rows are ignored.
                break;
            }
        }
        catch
        {
            Application.Quit();
        }
        finally
        {
            CloseDB();
        }
        return tmpData;     //返回值，返回的是查询到的第一条数据
    }

    public void InsertData<T>(T data) where T : BB_IDataBase<T>, new()
    {
        OpenDB();
        try
        {
            var tmpType = typeof(T);
            // Values are bound by position, so the table's columns must be in the same order as
            // the public fields. For example, three fields give "insert into X values(@p0, @p1,
            // @p2)".
            FieldInfo[] tmpFieldInfoArr = tmpType.GetFields();
            StringBuilder strB = new StringBuilder("insert into ");
            strB.Append(data._table);
            strB.Append(" values(");
            for (int i = 0; i < tmpFieldInfoArr.Length; i++)
            {
                string tmpParamName = "@p" + i;
                if (i == 0)
                    strB.Append(tmpParamName);
                else
                    strB.Append(", " + tmpParamName);
                // String fields are passed through ToString. A null string field throws here,
                // which quits the game.
                if (tmpFieldInfoArr[i].FieldType.ToString().ToLower() == "system.string")
                {
                    comm.Parameters.Add(new SqliteParameter(tmpParamName, tmpFieldInfoArr[i].GetValue(data).ToString()));
                }
                else
                {
                    comm.Parameters.Add(new SqliteParameter(tmpParamName, tmpFieldInfoArr[i].GetValue(data)));
                }
            }
            strB.Append(")");
            comm.CommandText = strB.ToString();     //sql语句
            comm.ExecuteNonQuery();
        }
        catch
        {
            Application.Quit();
        }
        finally
        {
            CloseDB();
        }
    }

    /// <summary>
    /// Runs any statement that returns no rows, exactly as given, with no parameters.
    /// </summary>
    public void UpdateData(string sql)
    {
        OpenDB();
        try
        {
            comm.CommandText = sql;     //sql语句
            comm.ExecuteNonQuery();
        }
        catch
        {
            Application.Quit();
        }
        finally
        {
            CloseDB();
        }
    }
}
