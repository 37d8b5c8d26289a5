// Stand-in for the WinSCP .NET assembly (WinSCPnet), which no package registry here serves.
// It carries the members of the WinSCP namespace that the program calls; the transfers are
// done through SSH.NET.
namespace WinSCP
{
    public enum Protocol
    {
        Sftp
    }
}
