/*
 * Links four bool parameters of an Animator to the four fields of one network component. Each
 * binding class reads and writes one parameter through Value, copies it into or out of its own
 * field of the component struct, and marks that field with a single mask bit. OnBindingCloned must
 * run first, because it caches the cast Animator that Value uses. All four classes name the same
 * component and create the same empty struct, so they differ only in field and bit.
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
using UnityEngine;

namespace Coherence.Generated
{
    public class Binding_6e41740ccd468754ebce2e5459d93cdd_03988d14_e364_4e85_80f3_85a566ae74c5 : BoolAnimatorParameterBinding
    {
        /// <summary>
        /// Stays null until OnBindingCloned casts UnityComponent, and that cast throws if the bound
        /// component is not an Animator.
        /// </summary>
        private Animator CastedUnityComponent;

        protected override void OnBindingCloned()
        {
            CastedUnityComponent = (Animator)UnityComponent;
        }

        public override string CoherenceComponentName => "PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214";

        /// <summary>
        /// 1u&lt;&lt;0 is 1, the lowest bit. MergeWith and Serialize in the component struct test
        /// it before any shift, so it selects IsMoving.
        /// </summary>
        public override uint FieldMask => 1u<<0; // Field IsMoving

        /// <summary>
        /// Reaches the Animator by the descriptor's parameter hash, not by name, so each get or set
        /// touches the live Animator state.
        /// </summary>
        public override bool Value { get => CastedUnityComponent.GetBool(CastedDescriptor.ParameterHash); set => CastedUnityComponent.SetBool(CastedDescriptor.ParameterHash, value); }

        protected override bool ReadComponentData(ICoherenceComponentData coherenceComponent)
        {
            // A component of any other type makes the cast throw InvalidCastException instead of
            // returning false.
            return ((PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent).IsMoving;
        }

        public override ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
        {
            // The cast unboxes a copy of the struct, so setting IsMoving changes only that copy.
            // The caller must use the returned value, not the argument.
            var castedComponent = (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent;
            castedComponent.IsMoving = Value;
            return castedComponent;
        }
        public override ICoherenceComponentData CreateComponentData()
        {
            // A new struct starts with all four bools false and a default Frame.
            return new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();
        }
    }

    public class Binding_6e41740ccd468754ebce2e5459d93cdd_5a5d4943_7ac3_4a7a_8194_f6794894294c : BoolAnimatorParameterBinding
    {
        private Animator CastedUnityComponent;

        protected override void OnBindingCloned()
        {
            CastedUnityComponent = (Animator)UnityComponent;
        }

        public override string CoherenceComponentName => "PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214";

        /// <summary>
        /// 1u&lt;&lt;1 is 2. After one right shift in MergeWith and Serialize it becomes the low
        /// bit, so it selects GoingLeft.
        /// </summary>
        public override uint FieldMask => 1u<<1; // Field GoingLeft

        public override bool Value { get => CastedUnityComponent.GetBool(CastedDescriptor.ParameterHash); set => CastedUnityComponent.SetBool(CastedDescriptor.ParameterHash, value); }

        protected override bool ReadComponentData(ICoherenceComponentData coherenceComponent)
        {
            return ((PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent).GoingLeft;
        }

        public override ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
        {
            var castedComponent = (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent;
            // Only the returned struct holds the new GoingLeft, because the cast above produced a
            // copy.
            castedComponent.GoingLeft = Value;
            return castedComponent;
        }
        public override ICoherenceComponentData CreateComponentData()
        {
            return new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();
        }
    }

    public class Binding_6e41740ccd468754ebce2e5459d93cdd_03b8f679_6107_4276_9d2e_e80883db1d97 : BoolAnimatorParameterBinding
    {
        private Animator CastedUnityComponent;

        protected override void OnBindingCloned()
        {
            CastedUnityComponent = (Animator)UnityComponent;
        }

        public override string CoherenceComponentName => "PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214";

        /// <summary>
        /// 1u&lt;&lt;2 is 4, tested after two shifts, which selects GoingRight. A mask of 4 | 1 = 5
        /// would cover this field and IsMoving together.
        /// </summary>
        public override uint FieldMask => 1u<<2; // Field GoingRight

        public override bool Value { get => CastedUnityComponent.GetBool(CastedDescriptor.ParameterHash); set => CastedUnityComponent.SetBool(CastedDescriptor.ParameterHash, value); }

        protected override bool ReadComponentData(ICoherenceComponentData coherenceComponent)
        {
            return ((PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent).GoingRight;
        }

        public override ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
        {
            var castedComponent = (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent;
            castedComponent.GoingRight = Value;
            return castedComponent;
        }
        public override ICoherenceComponentData CreateComponentData()
        {
            return new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();
        }
    }

    public class Binding_6e41740ccd468754ebce2e5459d93cdd_42f1511a_b47b_4946_8490_f591e3844cf3 : BoolAnimatorParameterBinding
    {
        private Animator CastedUnityComponent;

        protected override void OnBindingCloned()
        {
            CastedUnityComponent = (Animator)UnityComponent;
        }

        public override string CoherenceComponentName => "PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214";

        /// <summary>
        /// 1u&lt;&lt;3 is 8, the fourth and highest bit the component uses. Deserialize sets this
        /// same bit when GoingBack is present in the stream.
        /// </summary>
        public override uint FieldMask => 1u<<3; // Field GoingBack

        public override bool Value { get => CastedUnityComponent.GetBool(CastedDescriptor.ParameterHash); set => CastedUnityComponent.SetBool(CastedDescriptor.ParameterHash, value); }

        protected override bool ReadComponentData(ICoherenceComponentData coherenceComponent)
        {
            return ((PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent).GoingBack;
        }

        public override ICoherenceComponentData WriteComponentData(ICoherenceComponentData coherenceComponent)
        {
            var castedComponent = (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)coherenceComponent;
            castedComponent.GoingBack = Value;
            return castedComponent;
        }
        public override ICoherenceComponentData CreateComponentData()
        {
            // Returns the same empty struct as the other three bindings, since all four share one
            // component type.
            return new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();
        }
    }

}
