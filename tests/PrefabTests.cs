/*
 * Builds each prefab's baked behaviour through Host with a fresh Client and checks what the SDK
 * would see. CreateEntity must give the archetype component, and a received command must be logged
 * as unhandled. Player animator bools must survive a wire round trip into a second copy, input
 * must be sent and buffered per frame, and tag queries must reach the client. Most checks read the
 * logged text in sync.logger.Lines. The stub logger fills that list for each warning and error,
 * and every logger made by With shares it.
 */
using System.Linq;
using Coherence;
using Coherence.Entity;
using Coherence.Generated;
using Coherence.Toolkit;
using Coherence.Toolkit.Bindings;
using UnityEngine;
using Xunit;

/// <summary>The baked behaviours of the prefabs, woken and driven as the engine and the SDK do.</summary>
public class PrefabTests
{
    [Fact]
    public void EveryPrefabCreatesItsEntityByArchetype()
    {
        // The values must be exactly 0 to 22 in enumeration order, so the 23 archetypes have no
        // gaps or duplicate indices.
        Assert.Equal(Enumerable.Range(0, 23), Archetypes.IndexForName.Values);
        foreach (var (name, index) in Archetypes.IndexForName)
        {
            var (sync, baked) = Host.Spawn(index, name, new Client());
            // False here shows the baked behaviour has replaced the reflection path for this sync.
            Assert.False(sync.usingReflection);
            // Exactly one component may come back, an ArchetypeComponent that carries the index
            // the prefab was spawned with.
            var component = Assert.IsType<ArchetypeComponent>(Assert.Single(baked.CreateEntity()));
            Assert.Equal(index, component.index);
        }
    }

    [Fact]
    public void CreateEntityWarnsAndGivesNullWithoutRuntimeLODsOrABakedName()
    {
        // Each tuple is (index, name, UsesLODsAtRuntime). The first has LODs off. The second's
        // name differs from the first only in the case of its first letter. The third is the bare
        // name PlayerHuman. Each must give null and leave the not-found warning as the last log
        // line.
        foreach (var (index, name, lods) in new[] { (21, "Trap_ba06265ea0ce0496daed310dbe2a5c20", false), (21, "trap_ba06265ea0ce0496daed310dbe2a5c20", true), (15, "PlayerHuman", true) })
        {
            var (sync, baked) = Host.Spawn(index, name, new Client(), lods);
            Assert.Null(baked.CreateEntity());
            Assert.Contains($"Unable to find archetype {name} in dictionary", sync.logger.Lines.Last());
        }
        // Index 22, the last archetype, resolves by its full name and yields one component with
        // its own index.
        Assert.Equal(22, Host.Spawn(22, "trap__char_32_1_457588b80d22e4245966566d77356d43", new Client()).baked.CreateEntity().Cast<ArchetypeComponent>().Single().index);
    }

    [Fact]
    public void EveryPrefabLogsTheCommandsItReceives()
    {
        foreach (var (name, index) in Archetypes.IndexForName)
        {
            var (sync, baked) = Host.Spawn(index, name, new Client());
            // The command goes through a wire round trip first, so the baked behaviour gets what a
            // client would deliver. No prefab handles PersistenceReady, so each logs exactly one
            // line naming its own baked class.
            baked.ReceiveCommand(Host.SendCommand(new PersistenceReady(), sync.EntityID).command);
            Assert.EndsWith($"[{baked.GetType().Name}] Unhandled command: Coherence.Generated.PersistenceReady.", sync.logger.Lines.Single());
        }
    }

    [Fact]
    public void PlayerAnimatorsSyncThroughTheBakedBindings()
    {
        // Each entry pairs a player index with its four (guid, name) pairs in binding order:
        // IsMoving, GoingLeft, GoingRight, GoingBack.
        foreach (var (index, guids) in Host.PlayerBindings)
        {
            var (sync, _) = Host.Spawn(index, "player", new Client());
            // After spawning, the bindings are the baked Binding_ subclasses, in the same guid
            // order as the table.
            Assert.Equal(guids.Select(g => g.guid), sync.Bindings.Select(b => b.guid));
            Assert.All(sync.Bindings, b => Assert.StartsWith("Binding_", b.GetType().Name));
            var animator = sync.GetComponent<Animator>();
            // Only the second and fourth parameters are set, which gives the false, true, false,
            // true pattern expected on the copy.
            animator.SetBool(Animator.StringToHash("GoingLeft"), true);
            animator.SetBool(Animator.StringToHash("GoingBack"), true);

            var (data, mask) = Host.SampleBindings(sync);
            // 15 is 0b1111, so sampling marks all four bindings as sent, including the two still
            // false.
            Assert.Equal(15u, mask);
            // The animator component ids are 102 for index 15 (102 + 15 - 15) and 103 for index
            // 16.
            Assert.Equal(102u + (uint)index - 15, data.GetComponentType());
            var back = Host.ReadComponent(data.GetComponentType(), Host.WriteComponent(data, mask));
            var (copy, _) = Host.Spawn(index, "player", new Client());
            foreach (var binding in copy.Bindings.Cast<BoolAnimatorParameterBinding>())
            {
                // Each binding reads its value only when the mask has its FieldMask bit set; mask
                // 15 covers all four.
                binding.ReceiveComponentData(back.data, back.mask);
            }
            var copyAnimator = copy.GetComponent<Animator>();
            Assert.Equal(new[] { false, true, false, true }, guids.Select(g => copyAnimator.GetBool(Animator.StringToHash(g.name))));
        }
    }

    [Fact]
    public void ABindingThePrefabLacksLogsAnErrorAndStaysAsItWas()
    {
        foreach (var index in Host.PlayerBindings.Keys)
        {
            // The prefab is built without its baked behaviour so that a binding can be changed
            // first. The third binding, GoingRight, is renamed so the baked class cannot find it.
            var prefab = Host.MakePrefab(index, "player", true);
            var sync = prefab.GetComponent<CoherenceSync>();
            var renamed = sync.Bindings[2];
            renamed.name = "Running";
            Host.AddBaked(prefab, index, new Client());
            // The logger context is CoherenceSync followed by the player's generated name, and the
            // message names the missing binding by component and field.
            Assert.Equal("Error CoherenceSync" + (index == 15 ? "PlayerHuman_id15" : "PlayerTree_id16") + ": Couldn't find binding (UnityEngine.Animator).GoingRight", sync.logger.Lines.Single());
            // The unmatched binding stays as the same object. Only the other three are swapped for
            // baked animator bindings.
            Assert.Same(renamed, sync.Bindings[2]);
            Assert.Equal(3, sync.Bindings.Count(b => b is BoolAnimatorParameterBinding));
        }
    }

    [Fact]
    public void PlayersSendTheirInputAndBufferWhatTheyReceive()
    {
        foreach (var index in Host.PlayerBindings.Keys)
        {
            var client = new Client();
            var (sync, _) = Host.Spawn(index, "player", client);
            sync.Input.CurrentSimulationFrame = 12;
            // The late fixed update event is what the baked behaviour hooks to send input, here
            // once at frame 12.
            sync.MonoBridge.LateFixedNetworkUpdate();
            var (input, frame, entity) = Assert.Single(client.Inputs);
            Assert.Equal((index == 15 ? typeof(PlayerHuman) : typeof(PlayerTree), 12L, sync.EntityID), (input.GetType(), frame, entity));

            // A received input for frame 30 must be stored in the buffer at frame 30.
            sync.Input.internalOnInputReceived(input, 30);
            Assert.True(Host.IsBuffered(sync, 30));

            // Jump, Move and Chat are names the player input lacks. Each accessor logs a warning
            // instead of throwing, and the axis getter returns the default Vector2.
            sync.Input.internalSetButtonState("Jump", true);
            Assert.Equal(default, sync.Input.internalGetAxisState("Move", null));
            sync.Input.internalSetStringState("Chat", "hi");
            Assert.Equal(3, sync.logger.Lines.Count);
            Assert.EndsWith("No input button of name: Jump", sync.logger.Lines[0]);
            Assert.EndsWith("No input axis of name: Move", sync.logger.Lines[1]);
            Assert.EndsWith("of name: Chat", sync.logger.Lines[2]);
        }
    }

    [Fact]
    public void InputIsSentOncePerFrameAndOnlyByItsReadyProducingOwner()
    {
        foreach (var index in Host.PlayerBindings.Keys)
        {
            var client = new Client();
            var (sync, baked) = Host.Spawn(index, "player", client);
            // Two sends at frame 0 give one input, and frame 1 gives a second, so at most one
            // input goes out per simulation frame.
            baked.SendInputState();
            baked.SendInputState();
            sync.Input.CurrentSimulationFrame = 1;
            baked.SendInputState();
            Assert.Equal(new[] { 0L, 1L }, client.Inputs.Select(i => i.frame));

            // Each lambda clears one of the four conditions; with any one of them false, the late
            // update sends nothing.
            foreach (var unset in new System.Action<CoherenceInput>[] { i => i.IsProducer = false, i => i.IsReadyToProcessInputs = false, i => i.IsInputOwner = false, i => i.UseFixedSimulationFrames = false })
            {
                var other = new Client();
                var prefab = Host.MakePrefab(index, "player", true);
                // The flag is cleared before AddBaked so that the baked behaviour starts with it
                // already false.
                unset(prefab.GetComponent<CoherenceSync>().Input);
                Host.AddBaked(prefab, index, other);
                prefab.GetComponent<CoherenceSync>().MonoBridge.LateFixedNetworkUpdate();
                Assert.Empty(other.Inputs);
            }
        }
    }

    [Fact]
    public void TagQueriesGoThroughTheClientOnceTheLoadHookHasRun()
    {
        // Both Impl delegates are only assigned once the load hooks have run; calling them before
        // that would fail.
        Host.RunLoadHooks();
        var client = new Client();
        var liveQuery = new SerializeEntityID(900);
        Impl.UpdateTagQuery(client, liveQuery, "players");
        var (entity, components, masks) = Assert.Single(client.Updates);
        // The update sends exactly one TagQuery component holding the tag, with field mask 255.
        Assert.Equal((liveQuery, "players", 255u), (entity, Assert.IsType<TagQuery>(Assert.Single(components)).tag, Assert.Single(masks)));
        Impl.RemoveTagQuery(client, liveQuery);
        // Removal sends component type 12 for the same query entity.
        Assert.Equal((liveQuery, 12u), (client.Removals.Single().entity, client.Removals.Single().componentTypes.Single()));
    }
}
