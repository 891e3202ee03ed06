/*
 * Before the first scene loads, plugs two static handlers into Impl's UpdateTagQuery and
 * RemoveTagQuery delegates. Calls made through Impl then either update a live query's TagQuery
 * component with a new tag or remove that component.
 */
using UnityEngine;
using Coherence.Entity;
using Coherence.Generated;

namespace Coherence.Toolkit
{
    using Log;
    using UnityEngine.Scripting;

    public class CoherenceTagQueryImpl : MonoBehaviour
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void OnRuntimeMethodLoad()
        {
            Impl.UpdateTagQuery = UpdateTagQuery;
            Impl.RemoveTagQuery = RemoveTagQuery;
        }

        static void UpdateTagQuery(IClient client, SerializeEntityID liveQuery, string tag)
        {
            client.UpdateComponents(liveQuery, new ICoherenceComponentData[] { new TagQuery { tag = tag } }, new uint[] { 255 });
        }

        static void RemoveTagQuery(IClient client, SerializeEntityID liveQuery)
        {
            // Removal names the component by Definition.InternalTagQuery instead of sending
            // component data.
            client.RemoveComponents(liveQuery, new uint[] { Definition.InternalTagQuery });
        }
    }
}
