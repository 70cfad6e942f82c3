/*
 * Contract for a row type: name its table and fill itself from a row's string columns. The new()
 * constraint lets callers create empty instances.
 */
using UnityEngine;

public interface BB_IDataBase<T> where T:new()
{
    string _table {get;}

    T Parse(string[] data);
}
