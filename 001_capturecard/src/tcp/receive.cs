/*
 * Delegate type for handlers of a received CardTCPMessage.
 */
namespace capturecard.tcp
{
    public delegate void ReceiveHandler(CardTCPMessage message);
}
