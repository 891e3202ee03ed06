// Plain stand-in for the client connection to the replication server, which is not rebuilt: it
// keeps what it is handed, so a run can see what would have gone to the server.
using System.Collections.Generic;
using Coherence.Entity;
using Coherence.ProtocolDef;

namespace Coherence
{
    public class Client : IClient
    {
        public readonly List<(SerializeEntityID entity, ICoherenceComponentData[] components, uint[] fieldMasks)> Updates = new();
        public readonly List<(SerializeEntityID entity, uint[] componentTypes)> Removals = new();
        public readonly List<(IEntityInput input, long frame, SerializeEntityID entity)> Inputs = new();

        public void UpdateComponents(SerializeEntityID entity, ICoherenceComponentData[] components, uint[] fieldMasks) => Updates.Add((entity, components, fieldMasks));

        public void RemoveComponents(SerializeEntityID entity, uint[] componentTypes) => Removals.Add((entity, componentTypes));

        public void SendInput(IEntityInput input, long frame, SerializeEntityID entity) => Inputs.Add((input, frame, entity));
    }
}
