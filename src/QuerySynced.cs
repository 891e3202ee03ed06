/*
 * A command with no payload and component type 2, routed only to the authority; Serialize writes
 * nothing and Deserialize returns a default value.
 */
namespace Coherence.Generated
{
    using Coherence.ProtocolDef;

    public struct QuerySynced : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;

        public uint GetComponentType() => 2;

        public static void Serialize(QuerySynced commandData, IOutProtocolBitStream bitStream)
        {
        }

        public static QuerySynced Deserialize(IInProtocolBitStream bitStream)
        {
            var commandData = new QuerySynced();
            return commandData;
        }
    }
}
