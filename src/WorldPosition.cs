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
    public struct WorldPosition : ICoherenceComponentData
    {
        public const int order = 0;

        public Vector3 value;

        public AbsoluteSimulationFrame Frame;

        public override string ToString()
        {
            return $"WorldPosition(value: {value})";
        }
        public uint GetComponentType()
        {
            return 0u;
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
            var typedData = (WorldPosition)data;
            if((mask & 1) != 0u)
            {
                this.Frame = typedData.Frame;
                this.value = typedData.value;
            }
            mask >>= 1;
            
            return this;
        }
        public static void Serialize(WorldPosition data, uint mask, IOutProtocolBitStream bitStream)
        {
            if (bitStream.WriteMask((mask & 1) != 0))
            {
                bitStream.WriteVector3(data.value.ToCoreVector3(), FloatMeta.NoCompression());
            }
            mask >>= 1;
            
        }
        public static (WorldPosition, uint, uint?) Deserialize(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, null);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeHexagonPlanetLast_9d078e07b9399aa4cb032287e7e9a327_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeGreyboxBuilding_740dc65917c8b324eb303a2698f2dd1a_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeGreyboxBuilding2_32d6247132758a74088777106e059e9d_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeGreyboxBuilding3_8fbce83bfa2ab394197ba0c36dd48c6e_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypetree1GGJ_dcbe017ddb668d24fbbd84607bebbc08_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypetree2GGJ_6deeb2c1af05aa8418d68271a04a30d0_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypetree3GGJ_aeb6565d66e84134a8bed68b9c23a88c_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypetree_GGJ_3bcf20e841cfdc74388cde29fa1de9ba_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeBuildingRot_d7c48c9304a42cb4786538e9ef8284a4_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeBuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeBuildingRot2_e54e3390c037cdb4ea5c1b0191dd93ff_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeCube_6344a489f82917c4fa01c2adf8b0afd1_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypePlanetIndividualOrigins_fb542973efeb9b8439784d3664e0003a_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypePlayer__char_32_1_555d1695bf1878941bdcea6e7bdd0b10_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypePlayer__char_32_2_75f6611ace5a6a74daa3ea8e6a775feb_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypePlayerHuman_6d57491473fb68a4a87f6eca2180c0d4_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypePlayerTree_6e41740ccd468754ebce2e5459d93cdd_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeTreeRot_9d98c1c2c8ca66341b697cd88abce46b_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeTreeRot1_f3e71fd7c178b0741a7f8fa2e92e94cb_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeTreeRot2_665e8f2632a4d3a46a693f897bb7ccae_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeTreeRot3_fd4e093c29f40b14ea1af5200044859c_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypeTrap_ba06265ea0ce0496daed310dbe2a5c20_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
                readMask |= (1u << 0);
            }

            return (data, readMask, 0);
        }

        public static (WorldPosition, uint, uint?) DeserializeArchetypetrap__char_32_1_457588b80d22e4245966566d77356d43_WorldPosition_LOD0(InProtocolBitStream bitStream)
        {
            uint readMask = 0;
            var data = new WorldPosition();

            if (bitStream.ReadMask())
            {
                data.value = bitStream.ReadVector3(FloatMeta.NoCompression()).ToUnityVector3();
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
