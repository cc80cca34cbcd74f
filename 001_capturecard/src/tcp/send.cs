/*
 * Delegate type for handlers of a CardTCPMessage being sent.
 */
namespace capturecard.tcp
{
    public delegate void SendHandler(CardTCPMessage message);
}
