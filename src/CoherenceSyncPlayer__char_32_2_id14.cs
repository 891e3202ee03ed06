/*
 * Ties the CoherenceSync on its GameObject to a named archetype. Awake caches the sync and a
 * scoped logger, and CreateEntity wraps the archetype index in one ArchetypeComponent. Initialize
 * stores the client, and commands are only warned about.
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
    [AddComponentMenu("coherence/Baked/Baked 'Player 2' (auto assigned)")]
    public class CoherenceSyncPlayer__char_32_2_id14 : CoherenceSyncBaked
    {
        /// <summary>
        /// Found in Awake, or taken from Initialize if Awake has not set it. Every other member
        /// reads the sync through this field.
        /// </summary>
        private CoherenceSync coherenceSync;

        private Coherence.Log.Logger logger;

        private IClient client;

        private CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            // usingReflection is cleared on the sync as soon as it is fetched, before any other
            // member here touches it.
            coherenceSync.usingReflection = false;
            logger = coherenceSync.logger.With<CoherenceSyncPlayer__char_32_2_id14>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // Both conditions must hold to return a list. Otherwise the caller gets null rather
            // than an empty list, along with a warning naming the archetype.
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
            // An already cached sync wins over the argument, so calling Initialize after Awake
            // changes only the client.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            this.client = client;
        }

        /// <summary>
        /// No command types are handled here, so each one is logged with its runtime type and then
        /// dropped.
        /// </summary>
        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncPlayer__char_32_2_id14] Unhandled command: {command.GetType()}.");
        }

    } // class CoherenceSyncPlayer__char_32_2_id14
} // namespace Coherence.Generated
