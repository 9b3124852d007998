/*
 * Decodes notifications from page script. Each one is a JSON envelope: its msg field names the
 * kind, and its value field holds a second JSON document as a string. getType maps the kind to a
 * MessageType, and getObject parses the inner value as the caller's chosen type.
 */
using SyneTor.Model;

namespace SyneTor.InfraStructure.Utilities
{
    public class ScriptNotifyConverter
    {
        public enum MessageType
        {
            ImgClick,
            ImgMetadata,
            Error,
            Signin
        }

        public static MessageType getType(string messageStr) {
            ScriptNotifyMessage message = SyneTorJsonConverter.Deserialize<ScriptNotifyMessage>(messageStr);

            // Matching is exact and case-sensitive, so any other msg, such as "Click", becomes
            // Error.
            switch (message.msg)
            {
                case "click":
                    return MessageType.ImgClick;
                case "metadata":
                    return MessageType.ImgMetadata;
                case "signin":
                    return MessageType.Signin;
                default:
                    return MessageType.Error;
            }
        }

        public static T getObject<T>(string messageStr) {
            ScriptNotifyMessage message = SyneTorJsonConverter.Deserialize<ScriptNotifyMessage>(messageStr);
            return SyneTorJsonConverter.Deserialize<T>(message.value);
        }
    }
}
