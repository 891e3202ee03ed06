/*
 * Wakes a player entity's baked behaviour. Awake caches the sync and its input settings, creates
 * the input buffer and swaps four animator bindings for baked classes by guid. Initialize must run
 * afterwards: it routes the input's get and set delegates and its buffer to this class and hooks
 * SendInputState to the late fixed network update. Each tick, SendInputState buffers the current
 * input once per frame and sends whatever the buffer releases through the client. Received inputs
 * reach the same buffer through OnInput. CreateEntity gives the initial components, and commands
 * are only logged.
 */
namespace Coherence.Generated
{
    using System;
    using System.Collections.Generic;
    using Coherence;
    using Coherence.Entity;
    using Coherence.Log;
    using Coherence.ProtocolDef;
    using Coherence.Toolkit;
    using Coherence.Toolkit.Bindings;
    using Coherence.Generated;
    
    using UnityEngine;

    [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'PlayerTree' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncPlayerTree_id16 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        /// <summary>
        /// Set in Awake. Initialize only fills it when it is still unset.
        /// </summary>
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;
        /// <summary>
        /// Reads through to CoherenceInput on every use, so a frame the host sets (such as 42)
        /// takes effect at once.
        /// </summary>
        private long currentSimulationFrame => coherenceInput.CurrentSimulationFrame;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        /// <summary>
        /// One buffer serves both sending and receiving, and internalRequestBuffer hands it out to
        /// callers.
        /// </summary>
        private InputBuffer<PlayerTree> inputBuffer;
        /// <summary>
        /// Written back only from AddInput's ref argument. The Set handlers here only log, so no
        /// field of it is set by name.
        /// </summary>
        private PlayerTree currentInput;
        private global::Coherence.Toolkit.CoherenceInput coherenceInput;
        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncPlayerTree_id16>();

            this.coherenceInput = coherenceSync.Input;
            // Size, delay and frame mode are read from the input settings at wake time, so they
            // must be set on the sync before this component is added.
            this.inputBuffer = new InputBuffer<PlayerTree>(coherenceInput.InitialBufferSize, coherenceInput.InitialBufferDelay, coherenceInput.UseFixedSimulationFrames);

            // On a match, the plain binding's state is cloned into the baked class and the clone
            // replaces it at the same index, so list order is kept. If there is no match, an error
            // is logged and the list is left unchanged.
            if(coherenceSync.TryGetBindingByGuid("03988d14-e364-4e85-80f3-85a566ae74c5", "IsMoving", out var IsMovingBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6e41740ccd468754ebce2e5459d93cdd_03988d14_e364_4e85_80f3_85a566ae74c5();
                IsMovingBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(IsMovingBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).IsMoving");
            }
            if(coherenceSync.TryGetBindingByGuid("5a5d4943-7ac3-4a7a-8194-f6794894294c", "GoingLeft", out var GoingLeftBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6e41740ccd468754ebce2e5459d93cdd_5a5d4943_7ac3_4a7a_8194_f6794894294c();
                GoingLeftBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingLeftBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingLeft");
            }
            if(coherenceSync.TryGetBindingByGuid("03b8f679-6107-4276-9d2e-e80883db1d97", "GoingRight", out var GoingRightBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6e41740ccd468754ebce2e5459d93cdd_03b8f679_6107_4276_9d2e_e80883db1d97();
                GoingRightBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingRightBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingRight");
            }
            if(coherenceSync.TryGetBindingByGuid("42f1511a-b47b-4946-8490-f591e3844cf3", "GoingBack", out var GoingBackBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6e41740ccd468754ebce2e5459d93cdd_42f1511a_b47b_4946_8490_f591e3844cf3();
                GoingBackBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingBackBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingBack");
            }
        }

        /// <summary>
        /// Returns one ArchetypeComponent carrying the table index only when LODs are used at
        /// runtime and the archetype name is in IndexForName. Otherwise it logs a warning and
        /// returns null, so callers must check for null.
        /// </summary>
        public override List<ICoherenceComponentData> CreateEntity()
        {
            int archetypeIndex;
            if (this.coherenceSync.UsesLODsAtRuntime && Archetypes.IndexForName.TryGetValue(this.coherenceSync.Archetype.ArchetypeName, out archetypeIndex))
            {
                var archetypeInitialState = new List<ICoherenceComponentData>();
                archetypeInitialState.Add(new Generated.ArchetypeComponent() {index = archetypeIndex});
                return archetypeInitialState;
            }

            logger.Warning("Unable to find archetype " + this.coherenceSync.Archetype.ArchetypeName + " in dictionary. Please, bake manually (coherence > Bake)");
            return null;
        }

        /// <summary>
        /// Starts at -1, so the first SendInputState call adds an input for whatever frame is
        /// current, including frame 0.
        /// </summary>
        private long lastAddedFrame = -1;

        /// <summary>
        /// Unsubscribes so that the bridge no longer calls this component once it is destroyed.
        /// </summary>
        private void OnDestroy()
        {
            if (monoBridge != null)
            {
                monoBridge.OnLateFixedNetworkUpdate -= this.SendInputState;
            }
        }

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;

            // Routes every named input accessor to this class. PlayerTree defines no named inputs,
            // so each handler only logs an error.
            this.coherenceSync.Input.internalSetButtonState = this.SetButtonState;
            this.coherenceSync.Input.internalSetButtonRangeState = this.SetButtonRangeState;
            this.coherenceSync.Input.internalSetAxisState = this.SetAxisState;
            this.coherenceSync.Input.internalSetStringState = this.SetStringState;
            this.coherenceSync.Input.internalGetButtonState = this.GetButtonState;
            this.coherenceSync.Input.internalGetButtonRangeState = this.GetButtonRangeState;
            this.coherenceSync.Input.internalGetAxisState = this.GetAxisState;
            this.coherenceSync.Input.internalGetStringState = this.GetStringState;
            this.coherenceSync.Input.internalRequestBuffer = () => inputBuffer;
            this.coherenceSync.Input.internalOnInputReceived += this.OnInput;
            // SendInputState is hooked only when simulation frames are fixed.
            if (coherenceInput.UseFixedSimulationFrames)
            {
                coherenceSync.MonoBridge.OnLateFixedNetworkUpdate += this.SendInputState;
            }
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            // No command is handled; every command type only produces a warning.
            logger.Warning($"[CoherenceSyncPlayerTree_id16] Unhandled command: {command.GetType()}.");
        }

        private void SetButtonState(string name, bool value)
        {
            logger.Error($"No input button of name: {name}");
        }

        private void SetButtonRangeState(string name, float value)
        {
            logger.Error($"No input button range of name: {name}");
        }

        private void SetAxisState(string name, Vector2 value)
        {
            logger.Error($"No input axis of name: {name}");
        }

        private void SetStringState(string name, string value)
        {
            logger.Error($"No input button of name: {name}");
        }

        public override void SendInputState()
        {
            // All three flags must be true; otherwise nothing is buffered or sent.
            if (!coherenceInput.IsProducer || !coherenceInput.IsReadyToProcessInputs || !coherenceInput.IsInputOwner)
            {
                return;
            }

            // Adds at most once per frame. For example, two calls at frame 42 add one input, and
            // the second call only drains the queue.
            if (this.lastAddedFrame != this.currentSimulationFrame)
            {
                // AddInput takes the input by ref, and whatever it leaves there is stored back as
                // the current input.
                var current = currentInput;
                inputBuffer.AddInput(ref current, this.currentSimulationFrame);
                currentInput = current;
                this.lastAddedFrame = this.currentSimulationFrame;
            }

            // Sends each input the buffer releases up to the current frame, tagged with this
            // entity's ID.
            while (inputBuffer.DequeueForSending(this.currentSimulationFrame, out var simulationFrame, out var input, out _))
            {
                client.SendInput(input, simulationFrame, coherenceSync.EntityID);
            }
        }

        private bool ShouldPollCurrentInput(long frame)
        {
            return coherenceInput.IsProducer && coherenceInput.Delay == 0 && frame == currentSimulationFrame;
        }
        /// <summary>
        /// The getters return the type's default (false, 0, a zero vector or null) after logging,
        /// whatever the name.
        /// </summary>
        private bool GetButtonState(string name, long? simulationFrame)
        {
            var frame = simulationFrame ?? this.currentSimulationFrame;
            logger.Error($"No input button of name: {name}");
            return default;
        }

        private float GetButtonRangeState(string name, long? simulationFrame)
        {
            var frame = simulationFrame ?? this.currentSimulationFrame;
            logger.Error($"No input button range of name: {name}");
            return default;
        }

        private Vector2 GetAxisState(string name, long? simulationFrame)
        {
            var frame = simulationFrame ?? this.currentSimulationFrame;
            logger.Error($"No input axis of name: {name}");
            return default;
        }

        private string GetStringState(string name, long? simulationFrame)
        {
            var frame = simulationFrame ?? this.currentSimulationFrame;
            logger.Error($"No input button of name: {name}");
            return default;
        }

        private void OnInput(IEntityInput entityInput, long frame)
        {
            // Any input that is not PlayerTree fails the cast and throws. A valid input is stored
            // in the buffer at its frame.
            var inputInstance = (PlayerTree)entityInput;
            inputBuffer.ReceiveInput(ref inputInstance, frame);
        }
    }
}
