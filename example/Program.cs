// Plays the host's part for the baked classes: what the engine and the networking SDK do in the
// game, through the stand-ins in stubs/. Names given on the command line pick the prefabs to spawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Coherence;
using Coherence.Brook;
using Coherence.Connection;
using Coherence.Entity;
using Coherence.Generated;
using Coherence.Log;
using Coherence.ProtocolDef;
using Coherence.Serializer;
using Coherence.Toolkit;
using Coherence.Toolkit.Bindings;
using UnityEngine;

/// <summary>
/// Drives the baked behaviours the way the engine and SDK would, then checks each wire path by
/// writing with Definition and reading the bytes straight back. The paths covered are entity
/// creation, animator bindings, inputs, commands and tag queries.
/// </summary>
public static class Host
{
    /// <summary>
    /// Every round-trip helper below uses this one definition for both the write and the read side,
    /// so both ends share the same component and command tables.
    /// </summary>
    public static readonly IDefinition Definition = new Definition();
    static readonly Logger logger = new Logger(nameof(Host));
    /// <summary>
    /// Counter for entity IDs. It is pre-incremented, so the first prefab gets ID 1. The tag query
    /// in Main draws from the same counter, so its ID never equals a spawned entity's ID.
    /// </summary>
    static uint lastEntity;

    /// <summary>The animator bindings that the two player prefabs hold, by archetype index.</summary>
    public static readonly Dictionary<int, (string guid, string name)[]> PlayerBindings = new Dictionary<int, (string, string)[]>
    {
        // These guids and names must match the ones the baked Awake looks up with
        // TryGetBindingByGuid; the PlayerTree set matches its four lookups. A mismatch makes Awake
        // log an error and keep the plain binding.
        [Archetypes.PlayerHuman_6d57491473fb68a4a87f6eca2180c0d4Index] = new[]
        {
            ("1bddc179-aa70-46b9-b129-d3123e91f180", "IsMoving"), ("76ec269b-54fa-4e06-9197-073eac35d094", "GoingLeft"),
            ("3505f0c8-e79f-4ad8-8777-4eeb5f0b1e8f", "GoingRight"), ("064cf339-acfa-46a1-bb5e-fbe7275c3722", "GoingBack"),
        },
        [Archetypes.PlayerTree_6e41740ccd468754ebce2e5459d93cddIndex] = new[]
        {
            ("03988d14-e364-4e85-80f3-85a566ae74c5", "IsMoving"), ("5a5d4943-7ac3-4a7a-8194-f6794894294c", "GoingLeft"),
            ("03b8f679-6107-4276-9d2e-e80883db1d97", "GoingRight"), ("42f1511a-b47b-4946-8490-f591e3844cf3", "GoingBack"),
        },
    };

    /// <summary>The engine runs these before the first scene loads.</summary>
    public static int RunLoadHooks()
    {
        // Scans every type in the assembly that holds Definition for static methods of any
        // visibility that carry the attribute. Instance methods are excluded because they could
        // not be invoked without a target.
        var hooks = typeof(Definition).Assembly.GetTypes()
            .SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(m => m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))).ToList();
        // Invoke with null arguments requires each hook to take no parameters. An exception from a
        // hook comes back wrapped in TargetInvocationException and stops the remaining hooks.
        hooks.ForEach(m => m.Invoke(null, null));
        return hooks.Count;
    }

    /// <summary>An object as the prefab of that index holds it, before its baked behaviour wakes.</summary>
    public static GameObject MakePrefab(int index, string archetypeName, bool usesLODsAtRuntime)
    {
        // Everything the baked Awake reads (CoherenceSync, its Input, its Bindings and the
        // Animator) is set up here, before AddBaked adds the behaviour that wakes.
        var prefab = new GameObject();
        var sync = prefab.AddComponent<CoherenceSync>();
        sync.Archetype.ArchetypeName = archetypeName;
        sync.UsesLODsAtRuntime = usesLODsAtRuntime;
        sync.MonoBridge = new CoherenceMonoBridge();
        // For example, the first spawn gets ID 1, and the copy Main spawns for the same player
        // gets ID 2.
        sync.EntityID = new SerializeEntityID(++lastEntity);
        // Only the two player archetypes get an animator, bindings and input settings; every other
        // prefab gets a bare CoherenceSync.
        if (PlayerBindings.TryGetValue(index, out var bindings))
        {
            var animator = prefab.AddComponent<Animator>();
            foreach (var (guid, name) in bindings)
            {
                // The hash comes from the same StringToHash call Main uses in SetBool, so a
                // binding reads the parameter Main sets.
                var descriptor = new AnimatorParameterDescriptor { ParameterHash = Animator.StringToHash(name) };
                // These are plain Binding objects. The baked Awake finds each one by guid and
                // swaps it for its own binding class at the same list index.
                sync.Bindings.Add(new Binding { guid = guid, name = name, UnityComponent = animator, descriptor = descriptor });
            }
            // All three flags are true, so SendInputState passes its guard.
            // UseFixedSimulationFrames makes the baked Initialize subscribe SendInputState to
            // OnLateFixedNetworkUpdate.
            sync.Input = new CoherenceInput { InitialBufferSize = 16, UseFixedSimulationFrames = true, IsProducer = true, IsReadyToProcessInputs = true, IsInputOwner = true };
        }
        return prefab;
    }

    /// <summary>Adds the baked behaviour of that index, which wakes, and initializes it as the SDK does.</summary>
    public static CoherenceSyncBaked AddBaked(GameObject prefab, int index, IClient client)
    {
        // Picks the baked class by the suffix of its name; index 16, for example, matches
        // CoherenceSyncPlayerTree_id16. Single throws if no type matches or if more than one does.
        var type = typeof(Definition).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(CoherenceSyncBaked)) && t.Name.EndsWith("_id" + index));
        // AddComponent wakes the behaviour first. Initialize must come after it, because it uses
        // the input settings and buffer that Awake stored.
        var baked = (CoherenceSyncBaked)prefab.AddComponent(type);
        baked.Initialize(prefab.GetComponent<CoherenceSync>(), client);
        return baked;
    }

    public static (CoherenceSync sync, CoherenceSyncBaked baked) Spawn(int index, string archetypeName, IClient client, bool usesLODsAtRuntime = true)
    {
        var prefab = MakePrefab(index, archetypeName, usesLODsAtRuntime);
        var baked = AddBaked(prefab, index, client);
        return (prefab.GetComponent<CoherenceSync>(), baked);
    }

    /// <summary>Whether the player's input buffer holds an input for that frame.</summary>
    public static bool IsBuffered(CoherenceSync sync, long frame)
    {
        // The delegate was set by the baked Initialize to hand out that class's own buffer. Any
        // buffer type other than the two player inputs fails the cast and throws.
        var buffer = sync.Input.internalRequestBuffer();
        return buffer is InputBuffer<PlayerHuman> human ? human.TryGetInput(frame, out _) : ((InputBuffer<PlayerTree>)buffer).TryGetInput(frame, out _);
    }

    /// <summary>The animator component as the prefab's bindings fill it, with the mask of their fields.</summary>
    public static (ICoherenceComponentData data, uint mask) SampleBindings(CoherenceSync sync)
    {
        // data starts null. The first binding creates the component, and each later binding writes
        // its field into that same data. The mask gathers each binding's field bit, and the method
        // returns null with mask 0 when there are no bool bindings.
        ICoherenceComponentData data = null;
        uint mask = 0;
        foreach (var binding in sync.Bindings.OfType<BoolAnimatorParameterBinding>())
        {
            // The result is reassigned because WriteComponentData returns the component carrying
            // the written field.
            data = binding.WriteComponentData(data ?? binding.CreateComponentData());
            mask |= binding.FieldMask;
        }
        return (data, mask);
    }

    public static byte[] WriteComponent(ICoherenceComponentData data, uint mask)
    {
        // The mask chooses the fields to write. The animator component writes one mask bit before
        // each field, so ~0u writes all four.
        var stream = new OutBitStream();
        Definition.WriteComponentUpdate(data, mask, new OutProtocolBitStream(stream), logger);
        return stream.ToArray();
    }

    public static (ICoherenceComponentData data, uint mask, uint? remaining) ReadComponent(uint type, byte[] bytes)
    {
        // Returns the decoded data, the mask of the fields that were present, and a third value;
        // the plain Deserialize of the animator component sets that third value to null.
        return Definition.ReadComponentUpdate(type, new InBitStream(bytes), logger);
    }

    public static (IEntityCommand command, SerializeEntityID entityId, MessageTarget messageTarget) SendCommand(IEntityCommand command, SerializeEntityID entity)
    {
        // The header goes in front, and WriteCommand appends the body. ReadCommands then parses
        // the whole buffer, and Single throws unless exactly one command comes back.
        var stream = Header(entity, command.Routing, command.GetComponentType());
        Definition.WriteCommand(command, command.GetComponentType(), new OutProtocolBitStream(stream), logger);
        return Definition.ReadCommands(new InBitStream(stream.ToArray()), logger).Single();
    }

    public static (IEntityInput input, long frame, SerializeEntityID entityId) SendInput(IEntityInput input, long frame, SerializeEntityID entity)
    {
        // Inputs are always routed with AuthorityOnly, and the frame travels with the input so the
        // reader can place it in a buffer.
        var stream = Header(entity, MessageTarget.AuthorityOnly, input.GetComponentType());
        Definition.WriteInput(new InputData { Input = input, Frame = frame }, input.GetComponentType(), new OutProtocolBitStream(stream), logger);
        return Definition.ReadInputs(new InBitStream(stream.ToArray()), logger).Single();
    }

    static OutBitStream Header(SerializeEntityID entity, MessageTarget target, uint type)
    {
        var stream = new OutBitStream();
        // Shared header for commands and inputs: a one-byte value of 1, then the entity ID, the
        // message target and the component type ID.
        stream.WriteUint8(1);
        SerializerTools.SerializeEntityID(stream, entity);
        SerializerTools.SerializeMessageTarget(stream, target);
        SerializerTools.SerializeComponentTypeID(stream, type);
        return stream;
    }

    public static void Main(string[] args)
    {
        Console.WriteLine($"load hooks run: {RunLoadHooks()}");
        var client = new Client();
        // With no arguments, every name in the archetype table is spawned.
        foreach (var name in args.Length > 0 ? args : Archetypes.IndexForName.Keys.ToArray())
        {
            if (!Archetypes.IndexForName.TryGetValue(name, out var index))
            {
                Console.WriteLine($"{name}: not in the archetype table");
                continue;
            }
            var (sync, baked) = Spawn(index, name, client);
            // Spawn passes usesLODsAtRuntime true and a name taken from IndexForName. For the
            // baked PlayerTree class, this gives a list holding one ArchetypeComponent with the
            // archetype index.
            foreach (var component in baked.CreateEntity())
            {
                // ~0u sets every mask bit, so each field is written and should come back.
                var back = ReadComponent(component.GetComponentType(), WriteComponent(component, ~0u));
                Console.WriteLine($"{name}: CreateEntity gave {component}, read back {back.data} with mask {back.mask}");
            }
            if (PlayerBindings.ContainsKey(index))
            {
                var animator = sync.GetComponent<Animator>();
                // After these two calls, sampling should yield IsMoving and GoingRight true and
                // the other two fields false.
                animator.SetBool(Animator.StringToHash("IsMoving"), true);
                animator.SetBool(Animator.StringToHash("GoingRight"), true);
                var (data, mask) = SampleBindings(sync);
                var back = ReadComponent(data.GetComponentType(), WriteComponent(data, mask));
                // The copy gets a new entity ID and its own animator, and its bindings receive the
                // decoded data.
                var (copySync, _) = Spawn(index, name, client);
                foreach (var binding in copySync.Bindings.OfType<BoolAnimatorParameterBinding>())
                {
                    binding.ReceiveComponentData(back.data, back.mask);
                }
                Console.WriteLine($"{name}: animator sent {data}, copy's bindings now {string.Join(", ", copySync.Bindings.OfType<BoolAnimatorParameterBinding>().Select(b => $"{b.name}={b.Value}"))}");

                // Setting frame 42 makes SendInputState add an input for that frame, because
                // lastAddedFrame starts at -1. It then dequeues the input and sends it.
                sync.Input.CurrentSimulationFrame = 42;
                // Plays the engine's late fixed update, which fires the subscribed SendInputState;
                // [^1] then takes the last input the client holds.
                sync.MonoBridge.LateFixedNetworkUpdate();
                var sent = client.Inputs[^1];
                var input = SendInput(sent.input, sent.frame, sent.entity);
                // Calls the copy's OnInput, which stores the decoded input in the copy's buffer at
                // the decoded frame; IsBuffered checks that afterwards.
                copySync.Input.internalOnInputReceived(input.input, input.frame);
                Console.WriteLine($"{name}: late fixed network update sent {sent.input.GetType().Name} for frame {sent.frame}, read back {input.input.GetType().Name} for frame {input.frame} of {input.entityId}, in the copy's buffer: {IsBuffered(copySync, input.frame)}");
            }
            var request = SendCommand(Definition.CreateAuthorityRequest((ClientID)7, AuthorityType.Full), sync.EntityID);
            Definition.TryGetAuthorityRequestCommand(request.command, out var requester, out var authType);
            Console.WriteLine($"{name}: AuthorityRequest({requester}, {authType}) read back for {request.entityId}, handed to ReceiveCommand:");
            // The baked PlayerTree class handles no commands, so this only logs a warning.
            baked.ReceiveCommand(request.command);
        }
        // A fresh ID from the same counter, so the tag query does not share an ID with a spawned
        // entity.
        var liveQuery = new SerializeEntityID(++lastEntity);
        Impl.UpdateTagQuery(client, liveQuery, "players");
        var update = client.Updates[^1];
        // Reads the first component mask of the client's last update.
        Console.WriteLine($"tag query updated: client got {string.Join(", ", update.components)} with mask {update.fieldMasks[0]} for {update.entity}");
        Impl.RemoveTagQuery(client, liveQuery);
        var removal = client.Removals[^1];
        Console.WriteLine($"tag query removed: client got component type {removal.componentTypes[0]} removed from {removal.entity}");
    }
}
