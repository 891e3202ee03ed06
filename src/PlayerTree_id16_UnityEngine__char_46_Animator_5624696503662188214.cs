/// @cond coherence-internal


using UnityEngine;
using JetBrains.Annotations;
using Coherence.Entity;
using Coherence.ProtocolDef;
using Coherence.Brook;
using Coherence.Utils;
using Coherence.Collections;
using Coherence.Connection;
using Coherence.Serializer;
using Coherence.SimulationFrame;
using Assert = Coherence.Assertions.Assert;

namespace Coherence.Generated
{
    public struct PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214 : ICoherenceComponentData
    {
        public const int order = 0;

        public bool IsMoving;
        public bool GoingLeft;
        public bool GoingRight;
        public bool GoingBack;

        public AbsoluteSimulationFrame Frame;

        public override string ToString()
        {
            return $"PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214(IsMoving: {IsMoving}, GoingLeft: {GoingLeft}, GoingRight: {GoingRight}, GoingBack: {GoingBack})";
        }
        public uint GetComponentType()
        {
            return 103u;
        }
        public int GetComponentOrder()
        {
            return 0;
        }
        public void SetSimulationFrame(AbsoluteSimulationFrame frame)
        {
            Frame = frame;
        }
        public AbsoluteSimulationFrame GetSimulationFrame()
        {
            return Frame;
        }
        public ICoherenceComponentData MergeWith(ICoherenceComponentData data, uint mask)
        {
            var typedData = (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214)data;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.IsMoving = typedData.IsMoving;
            }
            mask >>= 1;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.GoingLeft = typedData.GoingLeft;
            }
            mask >>= 1;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.GoingRight = typedData.GoingRight;
            }
            mask >>= 1;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.GoingBack = typedData.GoingBack;
            }
            mask >>= 1;
            
            return this;
        }
        public static void Serialize(PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214 data, uint mask, IOutProtocolBitStream bitStream)
        {
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteBool(data.IsMoving);
            }
            mask >>= 1;
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteBool(data.GoingLeft);
            }
            mask >>= 1;
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteBool(data.GoingRight);
            }
            mask >>= 1;
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteBool(data.GoingBack);
            }
            mask >>= 1;
            
        }
        public static (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214, uint, uint?) Deserialize(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();

            if (bitStream.ReadMask())
            {
                data.IsMoving = bitStream.ReadBool();
                readMask |= (1u << 0);
            }
            if (bitStream.ReadMask())
            {
                data.GoingLeft = bitStream.ReadBool();
                readMask |= (1u << 1);
            }
            if (bitStream.ReadMask())
            {
                data.GoingRight = bitStream.ReadBool();
                readMask |= (1u << 2);
            }
            if (bitStream.ReadMask())
            {
                data.GoingBack = bitStream.ReadBool();
                readMask |= (1u << 3);
            }

            return (data, readMask, null);
        }

        public static (PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214, uint, uint?) DeserializeArchetypePlayerTree_6e41740ccd468754ebce2e5459d93cdd_PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new PlayerTree_id16_UnityEngine__char_46_Animator_5624696503662188214();

            if (bitStream.ReadMask())
            {
                data.IsMoving = bitStream.ReadBool();
                readMask |= (1u << 0);
            }
            if (bitStream.ReadMask())
            {
                data.GoingLeft = bitStream.ReadBool();
                readMask |= (1u << 1);
            }
            if (bitStream.ReadMask())
            {
                data.GoingRight = bitStream.ReadBool();
                readMask |= (1u << 2);
            }
            if (bitStream.ReadMask())
            {
                data.GoingBack = bitStream.ReadBool();
                readMask |= (1u << 3);
            }

            return (data, readMask, 0);
        }

        public void ResetByteArrays(ICoherenceComponentData lastSent, uint mask)
        {
        }


        // <auto-generated/>
    }
}
/// @endcond
