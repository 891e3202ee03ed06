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
    public struct WorldOrientation : ICoherenceComponentData
    {
        public const int order = 0;

        public Quaternion value;

        public AbsoluteSimulationFrame Frame;

        public override string ToString()
        {
            return $"WorldOrientation(value: {value})";
        }
        public uint GetComponentType()
        {
            return 1u;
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
            var typedData = (WorldOrientation)data;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.value = typedData.value;
            }
            mask >>= 1;
            
            return this;
        }
        public static void Serialize(WorldOrientation data, uint mask, IOutProtocolBitStream bitStream)
        {
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteQuaternion(data.value.ToCoreQuaternion(), FloatMeta.NoCompression());
            }
            mask >>= 1;
            
        }
        public static (WorldOrientation, uint, uint?) Deserialize(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, null);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeHexagonPlanetLast_9d078e07b9399aa4cb032287e7e9a327_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeGreyboxBuilding_740dc65917c8b324eb303a2698f2dd1a_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeGreyboxBuilding2_32d6247132758a74088777106e059e9d_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeGreyboxBuilding3_8fbce83bfa2ab394197ba0c36dd48c6e_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypetree1GGJ_dcbe017ddb668d24fbbd84607bebbc08_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypetree2GGJ_6deeb2c1af05aa8418d68271a04a30d0_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypetree3GGJ_aeb6565d66e84134a8bed68b9c23a88c_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypetree_GGJ_3bcf20e841cfdc74388cde29fa1de9ba_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeBuildingRot_d7c48c9304a42cb4786538e9ef8284a4_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeBuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeBuildingRot2_e54e3390c037cdb4ea5c1b0191dd93ff_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeCube_6344a489f82917c4fa01c2adf8b0afd1_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypePlanetIndividualOrigins_fb542973efeb9b8439784d3664e0003a_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypePlayerHuman_6d57491473fb68a4a87f6eca2180c0d4_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypePlayerTree_6e41740ccd468754ebce2e5459d93cdd_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeTreeRot_9d98c1c2c8ca66341b697cd88abce46b_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeTreeRot1_f3e71fd7c178b0741a7f8fa2e92e94cb_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeTreeRot2_665e8f2632a4d3a46a693f897bb7ccae_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeTreeRot3_fd4e093c29f40b14ea1af5200044859c_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypeTrap_ba06265ea0ce0496daed310dbe2a5c20_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldOrientation, uint, uint?) DeserializeArchetypetrap__char_32_1_457588b80d22e4245966566d77356d43_WorldOrientation_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldOrientation();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadQuaternion(FloatMeta.NoCompression()).ToUnityQuaternion();
                readMask |= (1u << 0);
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
