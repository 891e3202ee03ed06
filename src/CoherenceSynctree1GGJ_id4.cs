/*
 * Attaches a CoherenceSync to a fixed archetype. Awake caches the sync and a logger, and
 * CreateEntity maps the archetype name to an index wrapped in one ArchetypeComponent. Initialize
 * records the client, and incoming commands only trigger warnings.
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
    [AddComponentMenu("coherence/Baked/Baked 'tree1GGJ' (auto assigned)")]
    public class CoherenceSynctree1GGJ_id4 : CoherenceSyncBaked
    {
        /// <summary>
        /// Read by every member, so it is set in Awake or, failing that, in Initialize.
        /// </summary>
        private CoherenceSync coherenceSync;

        private Coherence.Log.Logger logger;

        private IClient client;

        private CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            // The reflection flag on the sync is cleared right after the sync is fetched.
            coherenceSync.usingReflection = false;
            logger = coherenceSync.logger.With<CoherenceSynctree1GGJ_id4>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // Both the runtime LOD flag and a dictionary hit are needed. For example, an index of
            // 5 yields a one-element list with index 5, and any other outcome yields null after a
            // warning.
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
            // Only a missing sync is replaced by the argument. The client field is set on each
            // call regardless.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            // No command is acted on, and every one ends in this warning.
            logger.Warning($"[CoherenceSynctree1GGJ_id4] Unhandled command: {command.GetType()}.");
        }

    } // class CoherenceSynctree1GGJ_id4
} // namespace Coherence.Generated
