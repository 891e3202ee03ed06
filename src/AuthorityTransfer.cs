/*
 * Declares authority command type 1, which carries the new authority's id, an accepted flag and an
 * authority type, and converts it to and from the protocol bit stream.
 */
namespace Coherence.Generated
{
    using Coherence.ProtocolDef;

    public struct AuthorityTransfer : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;

        /// <summary>
        /// This type identifier must stay distinct from the other commands' identifiers, which are
        /// 0, 2, 3, 4 and 5.
        /// </summary>
        public uint GetComponentType() => 1;

        public uint newAuthority;
        public bool accepted;
        public int authorityType;

        public AuthorityTransfer(uint datanewAuthority, bool dataaccepted, int dataauthorityType)
        {
            newAuthority = datanewAuthority;
            accepted = dataaccepted;
            authorityType = dataauthorityType;
        }

        public static void Serialize(AuthorityTransfer commandData, IOutProtocolBitStream bitStream)
        {
            // Fields are written as newAuthority, accepted, authorityType. Deserialize must read
            // them in exactly this order and with the same range arguments, or later fields decode
            // from the wrong bits.
            bitStream.WriteUIntegerRange(commandData.newAuthority, 32, 0);
            bitStream.WriteBool(commandData.accepted);
            bitStream.WriteIntegerRange(commandData.authorityType, 2, 0);
        }

        public static AuthorityTransfer Deserialize(IInProtocolBitStream bitStream)
        {
            // Starts from default values and then overwrites all three fields from the stream.
            var commandData = new AuthorityTransfer();
            commandData.newAuthority = bitStream.ReadUIntegerRange(32, 0);
            commandData.accepted = bitStream.ReadBool();
            commandData.authorityType = bitStream.ReadIntegerRange(2, 0);
            return commandData;
        }
    }
}
