/*
 * Groups three public string fields and one int field, with no behavior.
 */
using UnityEngine;

public class DeviceInfo
{
    public string CODENAME;
    public string INCREMENTAL;
    public string RELEASE;
    public int SDK;


}
