/*
 * Declares authority command type 0, which carries a requester id and an authority type, with
 * static methods that write and read both fields over the protocol bit stream.
 */
namespace Coherence.Generated
{
    using Coherence.ProtocolDef;

    public struct AuthorityRequest : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;

        public uint GetComponentType() => 0;

        public uint requester;
        public int authorityType;

        public AuthorityRequest(uint datarequester, int dataauthorityType)
        {
            requester = datarequester;
            authorityType = dataauthorityType;
        }

        public static void Serialize(AuthorityRequest commandData, IOutProtocolBitStream bitStream)
        {
            // Deserialize reads requester and then authorityType, with the same range arguments.
            // Changing the order or the arguments on one side only would misalign every later
            // read.
            bitStream.WriteUIntegerRange(commandData.requester, 32, 0);
            bitStream.WriteIntegerRange(commandData.authorityType, 2, 0);
        }

        public static AuthorityRequest Deserialize(IInProtocolBitStream bitStream)
        {
            var commandData = new AuthorityRequest();
            commandData.requester = bitStream.ReadUIntegerRange(32, 0);
            commandData.authorityType = bitStream.ReadIntegerRange(2, 0);
            return commandData;
        }
    }
}
