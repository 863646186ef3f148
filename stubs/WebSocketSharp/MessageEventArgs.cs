// Stands in for the WebSocket library "websocket-sharp": the arguments of a received message.
using System;

namespace WebSocketSharp
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string data)
        {
            Data = data;
        }

        /// <summary>
        /// 收到的消息文本
        /// </summary>
        public string Data { get; }
    }
}
