// Small working replacement for the networking SDK's toolkit parts that src/ calls: the sync
// component of a networked prefab, the base of its baked behaviour, the network update bridge, the
// input component with its buffer, the tag query hooks and the bindings.
using System;
using System.Collections.Generic;
using Coherence.Entity;
using Coherence.Log;
using Coherence.ProtocolDef;
using Coherence.Toolkit.Bindings;
using UnityEngine;

namespace Coherence.Toolkit
{
    public class CoherenceSync : MonoBehaviour
    {
        public bool usingReflection = true;
        public Logger logger = new Logger(nameof(CoherenceSync));
        public CoherenceMonoBridge MonoBridge;
        public bool UsesLODsAtRuntime;
        public CoherenceArchetype Archetype = new CoherenceArchetype();
        public CoherenceInput Input;
        public List<Binding> Bindings = new List<Binding>();
        public SerializeEntityID EntityID;

        public bool TryGetBindingByGuid(string guid, string name, out Binding binding)
        {
            binding = Bindings.Find(b => b.guid == guid && b.name == name);
            return binding != null;
        }
    }

    public class CoherenceArchetype
    {
        public string ArchetypeName;
    }

    public abstract class CoherenceSyncBaked : MonoBehaviour
    {
        public abstract List<ICoherenceComponentData> CreateEntity();
        public abstract void Initialize(CoherenceSync sync, IClient client);
        public abstract void ReceiveCommand(IEntityCommand command);

        /// <summary>Only a prefab with input has input to send.</summary>
        public virtual void SendInputState() { }
    }

    public class CoherenceMonoBridge
    {
        public event Action OnLateFixedNetworkUpdate;

        /// <summary>The host calls this after each fixed network update.</summary>
        public void LateFixedNetworkUpdate() => OnLateFixedNetworkUpdate?.Invoke();
    }

    public class CoherenceInput
    {
        public int InitialBufferSize;
        public int InitialBufferDelay;
        public bool UseFixedSimulationFrames;
        public long CurrentSimulationFrame;
        public bool IsProducer;
        public bool IsReadyToProcessInputs;
        public bool IsInputOwner;
        public int Delay;

        public Action<string, bool> internalSetButtonState;
        public Action<string, float> internalSetButtonRangeState;
        public Action<string, Vector2> internalSetAxisState;
        public Action<string, string> internalSetStringState;
        public Func<string, long?, bool> internalGetButtonState;
        public Func<string, long?, float> internalGetButtonRangeState;
        public Func<string, long?, Vector2> internalGetAxisState;
        public Func<string, long?, string> internalGetStringState;
        public Func<object> internalRequestBuffer;
        public Action<IEntityInput, long> internalOnInputReceived;
    }

    /// <summary>
    /// Keeps the inputs of the last size frames, each at its frame; an input added locally is
    /// kept at its frame plus the delay and queued for sending.
    /// </summary>
    public class InputBuffer<T> where T : IEntityInput
    {
        readonly (long frame, T input)[] inputs;
        readonly int delay;
        readonly Queue<(long frame, T input)> toSend = new Queue<(long frame, T input)>();

        public InputBuffer(int size, int delay, bool useFixedSimulationFrames)
        {
            inputs = new (long, T)[size];
            for (int i = 0; i < size; i++)
            {
                inputs[i].frame = -1;
            }
            this.delay = delay;
        }

        public void AddInput(ref T input, long frame)
        {
            ReceiveInput(ref input, frame + delay);
            toSend.Enqueue((frame + delay, input));
        }

        public void ReceiveInput(ref T input, long frame) => inputs[frame % inputs.Length] = (frame, input);

        public bool TryGetInput(long frame, out T input)
        {
            var entry = inputs[frame % inputs.Length];
            input = entry.input;
            return entry.frame == frame;
        }

        /// <summary>Takes the oldest input queued for sending.</summary>
        public bool DequeueForSending(long currentFrame, out long frame, out T input, out bool hasMore)
        {
            var dequeued = toSend.TryDequeue(out var entry);
            (frame, input) = entry;
            hasMore = toSend.Count > 0;
            return dequeued;
        }
    }

    public static class Impl
    {
        public static Action<IClient, SerializeEntityID, string> UpdateTagQuery;
        public static Action<IClient, SerializeEntityID> RemoveTagQuery;
    }
}

namespace Coherence.Toolkit.Bindings
{
    public class Descriptor
    {
    }

    public class AnimatorParameterDescriptor : Descriptor
    {
        public int ParameterHash;
    }

    /// <summary>What a prefab syncs: a member, found by guid and name, of one of its components.</summary>
    public class Binding
    {
        public string guid;
        public string name;
        public Component UnityComponent;
        public Descriptor descriptor;

        public void CloneTo(Binding clone)
        {
            clone.guid = guid;
            clone.name = name;
            clone.UnityComponent = UnityComponent;
            clone.descriptor = descriptor;
            clone.OnBindingCloned();
        }

        protected virtual void OnBindingCloned() { }
    }

    public abstract class BoolAnimatorParameterBinding : Binding
    {
        protected AnimatorParameterDescriptor CastedDescriptor => (AnimatorParameterDescriptor)descriptor;

        public abstract string CoherenceComponentName { get; }
        public abstract uint FieldMask { get; }
        public abstract bool Value { get; set; }

        protected abstract bool ReadComponentData(ICoherenceComponentData coherenceComponent);
        public abstract ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent);
        public abstract ICoherenceComponentData CreateComponentData();

        /// <summary>Applies a received component where its mask holds this binding's field.</summary>
        public void ReceiveComponentData(ICoherenceComponentData coherenceComponent, uint mask)
        {
            if ((mask & FieldMask) != 0)
            {
                Value = ReadComponentData(coherenceComponent);
            }
        }
    }
}
