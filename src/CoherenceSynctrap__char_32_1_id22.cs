/*
 * Couples the CoherenceSync on its GameObject with a named archetype. Awake caches the sync and a
 * logger, and CreateEntity looks the archetype name up and returns its index in one
 * ArchetypeComponent. Initialize stores the client, and commands are not processed, only logged.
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
    [Preserve]
    [RequireComponent(typeof(CoherenceSync))]
    [AddComponentMenu("coherence/Baked/Baked 'trap 1' (auto assigned)")]
    public class CoherenceSynctrap__char_32_1_id22 : CoherenceSyncBaked
    {
        /// <summary>
        /// Filled in Awake, and by Initialize only when Awake has not already filled it.
        /// </summary>
        private CoherenceSync coherenceSync;

        private Coherence.Log.Logger logger;

        private IClient client;

        private CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            coherenceSync.usingReflection = false;
            // The logger is scoped to this class and is created only in Awake.
            logger = coherenceSync.logger.With<CoherenceSynctrap__char_32_1_id22>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // The same warning is logged whether LODs are off or the name is missing from the
            // dictionary. A found index of 2, for example, returns a single ArchetypeComponent
            // with index 2.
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
            // This null check lets Initialize supply the sync if it runs before Awake, without
            // replacing one Awake already found.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            // Each command's runtime type is logged, and nothing else happens to it.
            logger.Warning($"[CoherenceSynctrap__char_32_1_id22] Unhandled command: {command.GetType()}.");
        }

    } // class CoherenceSynctrap__char_32_1_id22
} // namespace Coherence.Generated
