/// <summary>
/// Plain data holder for a package's name, version code, version name, and install and update
/// times.
/// </summary>
public class PackageInfo {

    public long firstInstallTime;
    public long lastUpdateTime;        
    public string packageName;
    public int versionCode;
    public string versionName;

}
