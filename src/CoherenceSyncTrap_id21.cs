/*
 * Connects a CoherenceSync to its archetype. Awake caches the sync and a logger for this class,
 * and CreateEntity returns one ArchetypeComponent holding the archetype's index. Initialize fills
 * in the client, and every received command is logged without further action.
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
    [AddComponentMenu("coherence/Baked/Baked 'Trap' (auto assigned)")]
    public class CoherenceSyncTrap_id21 : CoherenceSyncBaked
    {
        /// <summary>
        /// Set in Awake from the required sibling component, or set by Initialize when it is still
        /// null.
        /// </summary>
        private CoherenceSync coherenceSync;

        private Coherence.Log.Logger logger;

        private IClient client;

        private CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            coherenceSync.usingReflection = false;
            logger = coherenceSync.logger.With<CoherenceSyncTrap_id21>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // Succeeds only when LODs are used at runtime and the name is a key in
            // Archetypes.IndexForName. For example, index 7 gives a one-item list with index 7.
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
                // Null, not an empty list, signals failure to the caller.
                return null;
            }
        }

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            // The passed sync is used only as a fallback. The client is overwritten every time.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            this.client = client;
        }

        /// <summary>
        /// Every command reaching this class is unhandled and produces a warning only.
        /// </summary>
        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncTrap_id21] Unhandled command: {command.GetType()}.");
        }

    } // class CoherenceSyncTrap_id21
} // namespace Coherence.Generated
