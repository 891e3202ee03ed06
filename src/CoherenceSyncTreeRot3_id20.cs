/*
 * Baked companion to the CoherenceSync on the 'TreeRot3' object. Awake fetches the sync on the
 * same GameObject, clears its usingReflection flag and derives a logger from it. Initialize sets
 * the sync only when it is still null and always stores the client. CreateEntity returns an
 * archetype component list, or null with a warning, and ReceiveCommand only logs.
 */
namespace Coherence.Generated
{
    using System.Collections.Generic;
    using Coherence.ProtocolDef;
    using Coherence.Toolkit;
    using Coherence.Entity;
    using Coherence.Serializer;
    using Coherence.SimulationFrame;
    using Coherence.Brook;
    using Coherence.Utils;
    using UnityEngine;
    using UnityEngine.Scripting;

    /// Cached Component to speed up sync baking, avoid reflection and allow for bursting
    [Preserve]
    [AddComponentMenu("coherence/Baked/Baked 'TreeRot3' (auto assigned)")]
    [RequireComponent(typeof(CoherenceSync))]
    public class CoherenceSyncTreeRot3_id20 : CoherenceSyncBaked
    {
        private CoherenceSync coherenceSync;
        private Log.Logger logger;

        IClient    client;
        private CoherenceMonoBridge monoBridge              => coherenceSync.MonoBridge;

        protected void Awake()
        {
            // RequireComponent guarantees this GetComponent call finds a CoherenceSync on the same
            // object.
            coherenceSync       = GetComponent<CoherenceSync>();
            coherenceSync.usingReflection = false;
            logger              = coherenceSync.logger.With<CoherenceSyncTreeRot3_id20>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // Two gates apply: LODs must be in use at runtime and the archetype name must be a key
            // in Archetypes.IndexForName.
            if (coherenceSync.UsesLODsAtRuntime && Archetypes.IndexForName.TryGetValue(coherenceSync.Archetype.ArchetypeName, out var archetypeComponentIndex))
            {
                var list = new List<ICoherenceComponentData>();
                // Exactly one component is added, and its index comes from the dictionary lookup.
                list.Add(new ArchetypeComponent()
                {
                    index = archetypeComponentIndex,
                });
                return list;
            }
            else
            {
                logger.Warning($"Unable to find archetype {coherenceSync.Archetype.ArchetypeName} in dictionary. Please, bake manually (coherence > Bake)");
                // Null is the failure result here, so callers must check for it.
                return null;
            }
        }

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            // Awake's sync wins if it already ran, while client is reassigned on every call.
            if (this.coherenceSync == null)
            {
                this.coherenceSync = sync;
            }
            this.client       = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            // This relies on the logger set in Awake, and no command type gets special handling.
            logger.Warning($"[CoherenceSyncTreeRot3_id20] Unhandled command: {command.GetType()}.");
        }
    }
}
