/*
 * Routes outgoing messages by login state: in SERVICE state to the registered TCP context,
 * otherwise to the registered local context. Replies go to the local context, where they complete
 * pending requests.
 */
using eboxcore.message;
using eboxcore.model;
using eboxcore.util;
using eboxsocket.tcp;

namespace alrera.protocol;

public class MessageContext : IMessageContext
{
    private static MessageContext? messageContext;
    private static TCPContext? tcpContext;
    private static LocalContext? localContext;

    private MessageContext()
    {
    }

    public static MessageContext Instance
    {
        get
        {
            if (messageContext == null)
            {
                messageContext = new();
                // The first access also publishes the instance through DM.MessageContext.
                DM.MessageContext = messageContext;
            }

            return messageContext;
        }
    }

    public void RegistTCPContext(TCPContext tcpContext)
    {
        MessageContext.tcpContext = tcpContext;
    }

    /// <summary>
    ///     本地属性注入
    /// </summary>
    /// <param name="localContext"></param>
    public void RegistLocalContext(LocalContext localContext)
    {
        MessageContext.localContext = localContext;
    }

    public void Send(IMessage msg)
    {
        TCPMessage? message = msg as TCPMessage;
        // The matching context must be registered first, since the null-forgiving dereference
        // throws otherwise.
        if (DM.LoginState == LoginState.SERVICE) //服务器状态发送
            tcpContext!.AddMessage(message);
        else                                     //本地状态发送
            localContext!.AddMessage(message);
    }

    public void Response(TCPMessage message)
    {
        // Nothing happens when no local context has been registered.
        localContext?.Response(message);
    }
}
