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
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'GreyboxBuilding2' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncGreyboxBuilding2_id2 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncGreyboxBuilding2_id2>();
        }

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

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncGreyboxBuilding2_id2] Unhandled command: {command.GetType()}.");
        }
    }
        [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'GreyboxBuilding3' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncGreyboxBuilding3_id3 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncGreyboxBuilding3_id3>();
        }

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

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncGreyboxBuilding3_id3] Unhandled command: {command.GetType()}.");
        }
    }
        [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'GreyboxBuilding' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncGreyboxBuilding_id1 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncGreyboxBuilding_id1>();
        }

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

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncGreyboxBuilding_id1] Unhandled command: {command.GetType()}.");
        }
    }
        [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'HexagonPlanetLast' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncHexagonPlanetLast_id0 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncHexagonPlanetLast_id0>();
        }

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

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncHexagonPlanetLast_id0] Unhandled command: {command.GetType()}.");
        }
    }
        [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'PlanetIndividualOrigins' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncPlanetIndividualOrigins_id12 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncPlanetIndividualOrigins_id12>();
        }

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

        public override void Initialize(CoherenceSync sync, IClient client)
        {
            if (coherenceSync == default)
            {
                coherenceSync = sync;
            }

            this.client = client;
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncPlanetIndividualOrigins_id12] Unhandled command: {command.GetType()}.");
        }
    }
        
public class Binding_6d57491473fb68a4a87f6eca2180c0d4_1bddc179_aa70_46b9_b129_d3123e91f180 : Coherence.Toolkit.Bindings.BoolAnimatorParameterBinding
{
    private global::UnityEngine.Animator CastedUnityComponent;

    protected override void OnBindingCloned()
    {
        this.CastedUnityComponent = (global::UnityEngine.Animator) this.UnityComponent;
    }

    public override string CoherenceComponentName => "PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149";
    
    public override uint FieldMask => 1;
    public override bool Value
    {
        get
        {
            return CastedUnityComponent.GetBool(this.CastedDescriptor.ParameterHash);
        }
        set
        {
            CastedUnityComponent.SetBool(this.CastedDescriptor.ParameterHash, value);
        }
    }

    protected override bool ReadComponentData(Coherence.Entity.ICoherenceComponentData coherenceComponent)
    {
        return ((PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent).IsMoving;
    }

    public override Coherence.Entity.ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
    {
        var castedComponent = (PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent;
        castedComponent.IsMoving = this.Value;
        return castedComponent;
    }

    public override Coherence.Entity.ICoherenceComponentData CreateComponentData()
    {
        return new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149();
    }
}
public class Binding_6d57491473fb68a4a87f6eca2180c0d4_76ec269b_54fa_4e06_9197_073eac35d094 : Coherence.Toolkit.Bindings.BoolAnimatorParameterBinding
{
    private global::UnityEngine.Animator CastedUnityComponent;

    protected override void OnBindingCloned()
    {
        this.CastedUnityComponent = (global::UnityEngine.Animator) this.UnityComponent;
    }

    public override string CoherenceComponentName => "PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149";
    
    public override uint FieldMask => 2;
    public override bool Value
    {
        get
        {
            return CastedUnityComponent.GetBool(this.CastedDescriptor.ParameterHash);
        }
        set
        {
            CastedUnityComponent.SetBool(this.CastedDescriptor.ParameterHash, value);
        }
    }

    protected override bool ReadComponentData(Coherence.Entity.ICoherenceComponentData coherenceComponent)
    {
        return ((PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent).GoingLeft;
    }

    public override Coherence.Entity.ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
    {
        var castedComponent = (PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent;
        castedComponent.GoingLeft = this.Value;
        return castedComponent;
    }

    public override Coherence.Entity.ICoherenceComponentData CreateComponentData()
    {
        return new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149();
    }
}
public class Binding_6d57491473fb68a4a87f6eca2180c0d4_3505f0c8_e79f_4ad8_8777_4eeb5f0b1e8f : Coherence.Toolkit.Bindings.BoolAnimatorParameterBinding
{
    private global::UnityEngine.Animator CastedUnityComponent;

    protected override void OnBindingCloned()
    {
        this.CastedUnityComponent = (global::UnityEngine.Animator) this.UnityComponent;
    }

    public override string CoherenceComponentName => "PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149";
    
    public override uint FieldMask => 4;
    public override bool Value
    {
        get
        {
            return CastedUnityComponent.GetBool(this.CastedDescriptor.ParameterHash);
        }
        set
        {
            CastedUnityComponent.SetBool(this.CastedDescriptor.ParameterHash, value);
        }
    }

    protected override bool ReadComponentData(Coherence.Entity.ICoherenceComponentData coherenceComponent)
    {
        return ((PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent).GoingRight;
    }

    public override Coherence.Entity.ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
    {
        var castedComponent = (PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent;
        castedComponent.GoingRight = this.Value;
        return castedComponent;
    }

    public override Coherence.Entity.ICoherenceComponentData CreateComponentData()
    {
        return new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149();
    }
}
public class Binding_6d57491473fb68a4a87f6eca2180c0d4_064cf339_acfa_46a1_bb5e_fbe7275c3722 : Coherence.Toolkit.Bindings.BoolAnimatorParameterBinding
{
    private global::UnityEngine.Animator CastedUnityComponent;

    protected override void OnBindingCloned()
    {
        this.CastedUnityComponent = (global::UnityEngine.Animator) this.UnityComponent;
    }

    public override string CoherenceComponentName => "PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149";
    
    public override uint FieldMask => 8;
    public override bool Value
    {
        get
        {
            return CastedUnityComponent.GetBool(this.CastedDescriptor.ParameterHash);
        }
        set
        {
            CastedUnityComponent.SetBool(this.CastedDescriptor.ParameterHash, value);
        }
    }

    protected override bool ReadComponentData(Coherence.Entity.ICoherenceComponentData coherenceComponent)
    {
        return ((PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent).GoingBack;
    }

    public override Coherence.Entity.ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
    {
        var castedComponent = (PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149)coherenceComponent;
        castedComponent.GoingBack = this.Value;
        return castedComponent;
    }

    public override Coherence.Entity.ICoherenceComponentData CreateComponentData()
    {
        return new PlayerHuman_id15_UnityEngine__char_46_Animator_5819893876217580149();
    }
}
            [global::UnityEngine.Scripting.Preserve]
    [global::UnityEngine.AddComponentMenu("coherence/Baked/Baked 'PlayerHuman' (auto assigned)")]
    [global::UnityEngine.RequireComponent(typeof(global::Coherence.Toolkit.CoherenceSync))]
    public class CoherenceSyncPlayerHuman_id15 : global::Coherence.Toolkit.CoherenceSyncBaked
    {
        private global::Coherence.Toolkit.CoherenceSync coherenceSync;
        private global::Coherence.Log.Logger logger;
        private long currentSimulationFrame => coherenceInput.CurrentSimulationFrame;

        private global::Coherence.Toolkit.CoherenceMonoBridge monoBridge
        {
            get { return coherenceSync.MonoBridge;}
        }

        private InputBuffer<PlayerHuman> inputBuffer;
        private PlayerHuman currentInput;
        private global::Coherence.Toolkit.CoherenceInput coherenceInput;
        private IClient client;

        protected void Awake()
        {
            this.coherenceSync = base.GetComponent<global::Coherence.Toolkit.CoherenceSync>();
            this.coherenceSync.usingReflection = false;
            this.logger = coherenceSync.logger.With<CoherenceSyncPlayerHuman_id15>();

            this.coherenceInput = coherenceSync.Input;
            this.inputBuffer = new InputBuffer<PlayerHuman>(coherenceInput.InitialBufferSize, coherenceInput.InitialBufferDelay, coherenceInput.UseFixedSimulationFrames);

            if(coherenceSync.TryGetBindingByGuid("1bddc179-aa70-46b9-b129-d3123e91f180", "IsMoving", out var IsMovingBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6d57491473fb68a4a87f6eca2180c0d4_1bddc179_aa70_46b9_b129_d3123e91f180();
                IsMovingBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(IsMovingBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).IsMoving");
            }
            if(coherenceSync.TryGetBindingByGuid("76ec269b-54fa-4e06-9197-073eac35d094", "GoingLeft", out var GoingLeftBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6d57491473fb68a4a87f6eca2180c0d4_76ec269b_54fa_4e06_9197_073eac35d094();
                GoingLeftBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingLeftBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingLeft");
            }
            if(coherenceSync.TryGetBindingByGuid("3505f0c8-e79f-4ad8-8777-4eeb5f0b1e8f", "GoingRight", out var GoingRightBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6d57491473fb68a4a87f6eca2180c0d4_3505f0c8_e79f_4ad8_8777_4eeb5f0b1e8f();
                GoingRightBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingRightBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingRight");
            }
            if(coherenceSync.TryGetBindingByGuid("064cf339-acfa-46a1-bb5e-fbe7275c3722", "GoingBack", out var GoingBackBinding))
            {
                Coherence.Toolkit.Bindings.Binding castedBinding = new Binding_6d57491473fb68a4a87f6eca2180c0d4_064cf339_acfa_46a1_bb5e_fbe7275c3722();
                GoingBackBinding.CloneTo(castedBinding);
                coherenceSync.Bindings[coherenceSync.Bindings.IndexOf(GoingBackBinding)] = castedBinding;
            }
            else
            {
                logger.Error($"Couldn't find binding (UnityEngine.Animator).GoingBack");
            }
        }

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

        private long lastAddedFrame = -1;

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
            if (coherenceInput.UseFixedSimulationFrames)
            {
                coherenceSync.MonoBridge.OnLateFixedNetworkUpdate += this.SendInputState;
            }
        }

        public override void ReceiveCommand(IEntityCommand command)
        {
            logger.Warning($"[CoherenceSyncPlayerHuman_id15] Unhandled command: {command.GetType()}.");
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
            if (!coherenceInput.IsProducer || !coherenceInput.IsReadyToProcessInputs || !coherenceInput.IsInputOwner)
            {
                return;
            }

            if (this.lastAddedFrame != this.currentSimulationFrame)
            {
                var current = currentInput;
                inputBuffer.AddInput(ref current, this.currentSimulationFrame);
                currentInput = current;
                this.lastAddedFrame = this.currentSimulationFrame;
            }

            while (inputBuffer.DequeueForSending(this.currentSimulationFrame, out var simulationFrame, out var input, out _))
            {
                client.SendInput(input, simulationFrame, coherenceSync.EntityID);
            }
        }

        private bool ShouldPollCurrentInput(long frame)
        {
            return coherenceInput.IsProducer && coherenceInput.Delay == 0 && frame == currentSimulationFrame;
        }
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
            var inputInstance = (PlayerHuman)entityInput;
            inputBuffer.ReceiveInput(ref inputInstance, frame);
        }
    }
    
}
