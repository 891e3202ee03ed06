/*
 * Links a CoherenceSync on the same GameObject to a prebuilt archetype. Awake caches the sync and
 * a logger. CreateEntity turns the archetype name into a single ArchetypeComponent. Initialize
 * records the client, and incoming commands are only logged.
 */
using Coherence.Common;
using Coherence.Connection;
using Coherence.Entity;
using Coherence.Log;
using Coherence.Serializer;
using Coherence.Toolkit;
using Coherence.Toolkit.Bindings;
using Coherence.SimulationFrame;
using Coherence.Utils;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Scripting;
using Coherence.Brook;
using Coherence.ProtocolDef;

namespace Coherence.Generated
{
    /// <summary>
    /// RequireComponent keeps a CoherenceSync beside this component, which is why Awake fetches it
    /// without a null check.
    /// </summary>
    [Preserve]
    [RequireComponent(typeof(CoherenceSync))]
    [AddComponentMenu("coherence/Baked/Baked 'Player 1' (auto assigned)")]
    public class CoherenceSyncPlayer__char_32_1_id13 : CoherenceSyncBaked
    {
        private CoherenceSync coherenceSync;

        private Coherence.Log.Logger logger;

        private IClient client;

        private CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            coherenceSync.usingReflection = false;
            // The logger is assigned only here, and both CreateEntity and ReceiveCommand write to
            // it.
            logger = coherenceSync.logger.With<CoherenceSyncPlayer__char_32_1_id13>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // The else branch runs if either test fails, including when LODs are off at runtime.
            // For example, a name mapped to index 3 yields a list holding one ArchetypeComponent
            // with index 3.
            if (coherenceSync.UsesLODsAtRuntime && Archetypes.IndexForName.TryGetValue(coherenceSync.Archetype.ArchetypeName, out int archetypeIndex))
            {
                var comps = new List<ICoherenceComponentData>();
                comps.Add(new ArchetypeComponent { index = archetypeIndex });
                return comps;
            }
            else
            {
                logger.Warning("Unable to find archetype " + coherenceSync.Archetype.ArchetypeName + 
                  " in dictionary. Please, bake manually (coherence > Bake)");
                return null;
            }
        }

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            // Keeps the sync cached in Awake and adopts the passed one only if none was cached
            // yet. The client is replaced on every call.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncPlayer__char_32_1_id13] Unhandled command: {command.GetType()}.");
        }

    } // class CoherenceSyncPlayer__char_32_1_id13
} // namespace Coherence.Generated
