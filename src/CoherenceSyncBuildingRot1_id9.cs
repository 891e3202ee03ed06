/*
 * Gives a CoherenceSync a baked setup that does not use reflection: Awake caches the component,
 * and CreateEntity maps its archetype name to an ArchetypeComponent through
 * Archetypes.IndexForName. Initialize stores the client, and every received command is logged as
 * unhandled.
 */
namespace Coherence.Generated
{
    using Log;
    using System.Collections.Generic;
    using Toolkit;
    using ProtocolDef;
    using Coherence.Entity;
    using Coherence;
    using UnityEngine.Scripting;
    using Coherence.Brook;
    using Coherence.Serializer;
    using UnityEngine;
    using Coherence.Common;
    
    [Preserve]
    [AddComponentMenu("coherence/Baked/Baked \'BuildingRot1\' (auto assigned)")]
    [RequireComponent(typeof(CoherenceSync))]
    public class CoherenceSyncBuildingRot1_id9 : CoherenceSyncBaked
    {
        CoherenceSync coherenceSync;
        Log.Logger logger;
        IClient client;
        /// <summary>
        /// Reads through coherenceSync on each access, so it throws if used before that field is
        /// set.
        /// </summary>
        CoherenceMonoBridge monoBridge => coherenceSync.MonoBridge;

        protected void Awake()
        {
            coherenceSync = GetComponent<CoherenceSync>();
            coherenceSync.usingReflection = false;
            logger = coherenceSync.logger.With<CoherenceSyncBuildingRot1_id9>();
        }

        public override List<ICoherenceComponentData> CreateEntity()
        {
            // Both tests must pass. For archetype name
            // BuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6 with runtime LODs on, the list holds
            // index 9.
            if(coherenceSync.UsesLODsAtRuntime && Archetypes.IndexForName.TryGetValue(coherenceSync.Archetype.ArchetypeName, out int archetypeIndex))
            {
                return new List<ICoherenceComponentData>
                {
                    new ArchetypeComponent
                    {
                        index = archetypeIndex
                    }
                };
            }
            
            // Also reached when the name exists but UsesLODsAtRuntime is false; in either case
            // callers get null, not an empty list.
            logger.Warning($"Unable to find archetype {coherenceSync.Archetype.ArchetypeName} in dictionary. Please, bake manually (coherence > Bake)");
            
            return null;
        }

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            // Keeps the component cached in Awake; the passed sync is used only while the field is
            // still null.
            if (coherenceSync == null)
            {
                coherenceSync = sync;
            }
            
            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncBuildingRot1_id9] Unhandled command: {command.GetType()}.");
        }
    }
}
