/*
 * Declares an entity command with component type 3 that carries no fields and is routed to the
 * entity's authority; Serialize writes nothing and Deserialize reads nothing.
 */
namespace Coherence.Generated
{
    using Coherence.ProtocolDef;

    public struct AdoptOrphan : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;

        public uint GetComponentType() => 3;

        public static void Serialize(AdoptOrphan commandData, IOutProtocolBitStream bitStream)
        {
        }

        public static AdoptOrphan Deserialize(IInProtocolBitStream bitStream)
        {
            var commandData = new AdoptOrphan();
            return commandData;
        }
    }
}
