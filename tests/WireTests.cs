/*
 * Sends each generated component, command and input through Definition's bit-stream encodings via
 * Host and checks that values, masks, frames and ids come back. ComponentTypes gathers by
 * reflection every value type in Definition's assembly that implements ICoherenceComponentData.
 * Filled gives each public non-constant field except Frame a value from a rising seed, then stores
 * the next seed in Frame. AssertSameFields compares the same set of fields, and AllFields builds
 * the expected mask with one low bit per field.
 */
using System;
using System.Linq;
using Coherence;
using Coherence.Brook;
using Coherence.Connection;
using Coherence.Entity;
using Coherence.Generated;
using Coherence.ProtocolDef;
using Coherence.Serializer;
using Coherence.SimulationFrame;
using UnityEngine;
using Xunit;

/// <summary>Definition's encodings of components, commands and inputs, as the host moves them.</summary>
public class WireTests
{
    /// <summary>
    /// Only value types are collected, from the whole assembly that holds Definition.
    /// </summary>
    static readonly Type[] ComponentTypes = typeof(Definition).Assembly.GetTypes()
        .Where(t => t.IsValueType && typeof(ICoherenceComponentData).IsAssignableFrom(t)).ToArray();

    /// <summary>
    /// Each field type gets a seed-dependent value past a smaller range: with seed 1, a uint is
    /// 3000000001, a long is -(1 &lt;&lt; 40) = -1099511627776, and a ulong is ulong.MaxValue - 1.
    /// A string carries a non-ASCII letter, a byte array holds 255 and 0, and a Vector3 holds 1e7.
    /// Any other field type throws ArgumentException naming it, so a component with a new field
    /// type fails these tests.
    /// </summary>
    static object Value(Type type, int seed) =>
        type == typeof(int) ? -seed :
        type == typeof(uint) ? 3000000000u + (uint)seed :
        type == typeof(bool) ? seed % 2 == 1 :
        type == typeof(float) ? seed + 0.25f :
        type == typeof(double) ? seed / 3.0 :
        type == typeof(long) ? -((long)seed << 40) :
        type == typeof(ulong) ? ulong.MaxValue - (ulong)seed :
        type == typeof(string) ? "näme" + seed :
        type == typeof(byte[]) ? new byte[] { (byte)seed, 255, 0 } :
        type == typeof(Vector2) ? new Vector2(seed, -1.5f) :
        type == typeof(Vector3) ? new Vector3(seed, -1.5f, 1e7f) :
        type == typeof(Quaternion) ? new Quaternion(seed, 0.5f, -0.5f, 1) :
        type == typeof(Color) ? new Color(seed, 0.1f, 0.2f, 1) :
        type == typeof(SerializeEntityID) ? new SerializeEntityID((uint)seed) :
        throw new ArgumentException(type.Name);

    /// <summary>
    /// Constants and Frame are left out; Frame is compared on its own in the merge test.
    /// </summary>
    static System.Reflection.FieldInfo[] Fields(Type type) => type.GetFields().Where(f => !f.IsLiteral && f.Name != "Frame").ToArray();

    static ICoherenceComponentData Filled(Type type, int seed)
    {
        var data = Activator.CreateInstance(type);
        foreach (var field in Fields(type))
        {
            // The seed rises after each field: starting at 1 with two fields, they get seeds 1 and
            // 2 and Frame gets 3.
            field.SetValue(data, Value(field.FieldType, seed++));
        }
        // Every component type must declare a public Frame field; otherwise GetField returns null
        // and SetValue throws.
        type.GetField("Frame").SetValue(data, new AbsoluteSimulationFrame { Frame = seed });
        return (ICoherenceComponentData)data;
    }

    static void AssertSameFields(object expected, object actual)
    {
        Assert.Equal(expected.GetType(), actual.GetType());
        foreach (var field in Fields(expected.GetType()))
        {
            Assert.Equal(field.GetValue(expected), field.GetValue(actual));
        }
    }

    /// <summary>
    /// For n fields this is (1 &lt;&lt; n) - 1, so four fields give 0b1111 = 15.
    /// </summary>
    static uint AllFields(Type type) => (1u << Fields(type).Length) - 1;

    [Fact]
    public void EveryComponentComesBackFromTheWire()
    {
        // Component type ids 0 to 103 must each belong to exactly one collected type.
        Assert.Equal(Enumerable.Range(0, 104).Select(i => (uint)i), ComponentTypes.Select(t => Filled(t, 0).GetComponentType()).OrderBy(i => i));
        foreach (var type in ComponentTypes)
        {
            var data = Filled(type, 1);
            // The data is written with mask ~0u, but the read must report only the type's real
            // field bits. The third value, the remaining mask, is null for these base ids.
            var (back, mask, remaining) = Host.ReadComponent(data.GetComponentType(), Host.WriteComponent(data, ~0u));
            AssertSameFields(data, back);
            Assert.Equal(AllFields(type), mask);
            Assert.Null(remaining);
        }
    }

    [Fact]
    public void ArchetypeReadFormsReadTheirComponentWithNoMaskRemaining()
    {
        // Ids 104 to 153 are archetype read forms. Each name ends with "_<component name>_LOD0",
        // and a base component written normally must read under that id with a remaining mask of 0
        // rather than null.
        for (uint id = 104; id <= 153; id++)
        {
            var name = Definition.ComponentNameForTypeId(id);
            var type = ComponentTypes.Single(t => name.EndsWith("_" + t.Name + "_LOD0"));
            var data = Filled(type, 5);
            var (back, mask, remaining) = Host.ReadComponent(id, Host.WriteComponent(data, ~0u));
            AssertSameFields(data, back);
            Assert.Equal(AllFields(type), mask);
            Assert.Equal(0u, remaining);
        }
    }

    [Fact]
    public void PartialMaskSendsOnlyItsFieldsAndUnknownTypeReadsNothing()
    {
        var data = new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214 { IsMoving = true, GoingLeft = true, GoingRight = true, GoingBack = true };
        // Mask 0b0110 writes only bits 1 and 2, GoingLeft and GoingRight, although all four bools
        // are true.
        var bytes = Host.WriteComponent(data, 0b0110);
        var (back, mask, _) = Host.ReadComponent(data.GetComponentType(), bytes);
        Assert.Equal(0b0110u, mask);
        // Fields whose bits were not sent read back as false.
        AssertSameFields(new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214 { GoingLeft = true, GoingRight = true }, back);
        // 154 is past the last known id, so reading gives null data and zero for both masks.
        Assert.Equal((null, 0u, 0u), Host.ReadComponent(154, bytes));
    }

    [Fact]
    public void MergeWithTakesEveryFieldOnAFullMaskAndNoneOnAnEmptyOne()
    {
        foreach (var type in ComponentTypes)
        {
            ICoherenceComponentData target = Filled(type, 1), source = Filled(type, 50);
            // With seeds 1 and 50 and two fields, target's Frame is 3 and source's is 52, so a
            // full merge must give 52. A type with no fields keeps target's Frame instead.
            var merged = target.MergeWith(source, ~0u);
            AssertSameFields(source, merged);
            Assert.Equal(Fields(type).Length > 0 ? type.GetField("Frame").GetValue(source) : type.GetField("Frame").GetValue(target), type.GetField("Frame").GetValue(merged));
            // An empty mask must leave every field of target unchanged.
            AssertSameFields(target, target.MergeWith(source, 0));
        }
    }

    [Fact]
    public void MergeWithLeavesTheFieldsWhoseMaskBitIsClear()
    {
        var target = new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149 { IsMoving = true, GoingRight = true };
        var source = new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149 { GoingLeft = true, GoingBack = true };
        // Mask 0b1010 takes bits 1 and 3, GoingLeft and GoingBack, from source. IsMoving and
        // GoingRight keep target's values because their bits are clear.
        AssertSameFields(new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149 { IsMoving = true, GoingLeft = true, GoingRight = true, GoingBack = true }, target.MergeWith(source, 0b1010));
        // For WorldPositionQuery, bit 1 is radius: mask 0b10 takes radius 9 and keeps position (1,
        // 2, 3).
        AssertSameFields(new WorldPositionQuery { position = new Vector3(1, 2, 3), radius = 9 }, new WorldPositionQuery { position = new Vector3(1, 2, 3), radius = 4 }.MergeWith(new WorldPositionQuery { radius = 9 }, 0b10));
    }

    [Fact]
    public void EveryCommandComesBackFromTheWire()
    {
        var entity = new SerializeEntityID(77);
        // Every built-in command kind is covered, and 4000000000 exceeds int.MaxValue, so the
        // first argument must round-trip as unsigned.
        IEntityCommand[] commands = { new AuthorityRequest(123456789, 3), new AuthorityTransfer(4000000000, true, 2), new QuerySynced(), new AdoptOrphan(), new PersistenceReady(), new GenericCommand() };
        foreach (var command in commands)
        {
            var (back, backEntity, target) = Host.SendCommand(command, entity);
            Assert.Equal(command, back);
            Assert.Equal(entity, backEntity);
            // Every command reads back routed AuthorityOnly, the only MessageTarget value.
            Assert.Equal(MessageTarget.AuthorityOnly, target);
        }
    }

    struct UnknownCommand : IEntityCommand
    {
        public MessageTarget Routing => MessageTarget.AuthorityOnly;
        /// <summary>
        /// Type 6 is not mapped to a command on the read side, so the command comes back null.
        /// </summary>
        public uint GetComponentType() => 6;
    }

    [Fact]
    public void AuthorityCommandsTakeTheirBitsAndAnUnknownCommandReadsAsNull()
    {
        // The request must take 34 bits and the transfer 35. The logger passed is null, so writing
        // these commands must not touch it.
        foreach (var (command, bits) in new (IEntityCommand, int)[] { (new AuthorityRequest(1, 3), 34), (new AuthorityTransfer(1, true, 3), 35) })
        {
            var stream = new OutBitStream();
            Host.Definition.WriteCommand(command, command.GetComponentType(), new OutProtocolBitStream(stream), null);
            Assert.Equal(bits, stream.Position);
        }
        Assert.Null(Host.SendCommand(new UnknownCommand(), default).command);
    }

    [Fact]
    public void InputsComeBackFromTheWireWithTheirFrame()
    {
        var entity = new SerializeEntityID(5);
        foreach (IEntityInput input in new IEntityInput[] { new PlayerHuman(false), new PlayerTree(false) })
        {
            // 1 << 40 | 3 is 1099511627779, past 32 bits, so the frame must be carried as a full
            // long.
            var (back, frame, backEntity) = Host.SendInput(input, 1L << 40 | 3, entity);
            Assert.Equal(input.GetType(), back.GetType());
            Assert.Equal(1L << 40 | 3, frame);
            Assert.Equal(entity, backEntity);
        }
    }

    [Fact]
    public void AuthorityCommandsCarryTheirRequestAndTransfer()
    {
        // A request made by Definition is sent over the wire and decoded back into the same
        // requester and authority type.
        var request = Host.SendCommand(Host.Definition.CreateAuthorityRequest((ClientID)9, AuthorityType.Input), default).command;
        Assert.True(Host.Definition.TryGetAuthorityRequestCommand(request, out var requester, out var requestType));
        Assert.Equal(((ClientID)9, AuthorityType.Input), (requester, requestType));

        var transfer = Host.SendCommand(Host.Definition.CreateAuthorityTransfer((ClientID)4, true, AuthorityType.Full), default).command;
        Assert.True(Host.Definition.TryGetAuthorityTransferCommand(transfer, out var newAuthority, out var accepted, out var transferType));
        Assert.Equal(((ClientID)4, true, AuthorityType.Full), (newAuthority, accepted, transferType));

        Assert.IsType<AdoptOrphan>(Host.SendCommand(Host.Definition.CreateAdoptOrphanCommand(), default).command);
    }

    [Fact]
    public void AuthorityLookupsOnAnotherCommandGiveFalseAndDefaults()
    {
        var transfer = Host.Definition.CreateAuthorityTransfer((ClientID)4, true, AuthorityType.Full);
        // Asking for the wrong kind of command gives false with default out values rather than
        // throwing.
        Assert.False(Host.Definition.TryGetAuthorityRequestCommand(transfer, out var requester, out var requestType));
        Assert.Equal((default(ClientID), default(AuthorityType)), (requester, requestType));
        Assert.False(Host.Definition.TryGetAuthorityTransferCommand(new AdoptOrphan(), out var newAuthority, out var accepted, out var transferType));
        Assert.Equal((default(ClientID), false, default(AuthorityType)), (newAuthority, accepted, transferType));
    }

    [Fact]
    public void BuiltInComponentsAreMadeAndRead()
    {
        var definition = Host.Definition;
        // The persistence component has type 5 and the global query component has type 10.
        Assert.Equal(5u, definition.GeneratePersistenceData().GetComponentType());
        Assert.Equal(10u, definition.GenerateGlobalQueryComponent().GetComponentType());
        var uuid = definition.GenerateCoherenceUUIDData("3f2a-uuid");
        // The UUID must survive a wire round trip before it is extracted.
        Assert.Equal("3f2a-uuid", definition.ExtractCoherenceUUID(Host.ReadComponent(uuid.GetComponentType(), Host.WriteComponent(uuid, ~0u)).data));
        var connected = new ConnectedEntity { value = new SerializeEntityID(31) };
        Assert.True(definition.IsConnectedEntity(connected));
        // A Tag is not a ConnectedEntity, so the check gives false.
        Assert.False(definition.IsConnectedEntity(new Tag()));
        Assert.Equal(new SerializeEntityID(31), definition.ExtractConnectedEntityID(connected));
        Assert.Equal("enemy", definition.ExtractCoherenceTag(new Tag { tag = "enemy" }));
    }

    [Fact]
    public void ComponentNamesFollowTheirTypeIds()
    {
        foreach (var type in ComponentTypes)
        {
            // Each base id must name its own C# type.
            Assert.Equal(type.Name, Definition.ComponentNameForTypeId(Filled(type, 0).GetComponentType()));
        }
        // Archetype ids are named Archetype, then the archetype name, the component name and LOD0;
        // 153 is the last of them.
        Assert.Equal("Archetypetrap__char_32_1_457588b80d22e4245966566d77356d43_WorldOrientation_LOD0", Definition.ComponentNameForTypeId(153));
        // An unknown id gives an empty string rather than null or an exception.
        Assert.Equal("", Definition.ComponentNameForTypeId(154));
    }
}
