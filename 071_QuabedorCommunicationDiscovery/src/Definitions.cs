/*
 * Shared callback signatures, plus request kinds and result codes; Status uses -1 to mark a result
 * that has not been set yet.
 */
namespace Quabedor.Communication.Discovery
{
  #region Definitions

  public delegate void StartEngine();
  public enum Status 
  {
    NotSet = -1, 
    Success = 0, 
    NoSuchName = 1,
  }

  public enum RequestType 
  {
    Unicast = 1, 
    Broadcast = 2,
  }

  public delegate void ReplyReceivedHandler(object sender, ReplyReceivedEventArgs e);
  public delegate void ExpiredRequestHandler(object sender, ExpiredRequestEventArgs e);

  #endregion
}
