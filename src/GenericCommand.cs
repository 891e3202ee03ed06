/*
 * A command with no payload and component type 5, routed only to the entity's authority; Serialize
 * writes nothing and Deserialize returns a default value.
 */
namespace Coherence.Generated
{
    using Coherence.ProtocolDef;

    public struct GenericCommand : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;

        public uint GetComponentType() => 5;

        public static void Serialize(GenericCommand commandData, IOutProtocolBitStream bitStream)
        {
        }

        public static GenericCommand Deserialize(IInProtocolBitStream bitStream)
        {
            var commandData = new GenericCommand();
            return commandData;
        }
    }
}
