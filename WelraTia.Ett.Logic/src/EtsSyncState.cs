/*
 * Ordered steps 0 to 3, from Init through ProjReceived, of a synchronization exchange.
 */
namespace WelraTia.Ett.Logic
{
  enum EtsSyncState
  {
    Init = 0,
    VersionSent = 1,
    ProjSent = 2,
    ProjReceived = 3
  }
}
