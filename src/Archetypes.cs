/*
 * Assigns a fixed integer index from 0 to 22 to each of 23 baked archetype names, and exposes a
 * dictionary from name to index. The generated sync classes look up their CoherenceSync archetype
 * name in this dictionary when building an entity, and send the index they find in an
 * ArchetypeComponent. If the name is missing from the dictionary, their CreateEntity logs a
 * warning and returns null. The constants and the dictionary must change together, because the
 * dictionary's values are the constants.
 */
namespace Coherence.Generated
{
    using Coherence.Entity;
    using System.Collections.Generic;

    /// <summary>
    /// Holds only constants and one static dictionary; the only work done at runtime is filling
    /// that dictionary when the class is first used.
    /// </summary>
    public static class Archetypes
    {
        /// <summary>
        /// Indices run contiguously from 0 to 22 in declaration order, so the next archetype would
        /// take 23. Reusing a value would make two names resolve to the same index.
        /// </summary>
        public const int HexagonPlanetLast_9d078e07b9399aa4cb032287e7e9a327Index = 0;
        public const int GreyboxBuilding_740dc65917c8b324eb303a2698f2dd1aIndex = 1;
        public const int GreyboxBuilding2_32d6247132758a74088777106e059e9dIndex = 2;
        public const int GreyboxBuilding3_8fbce83bfa2ab394197ba0c36dd48c6eIndex = 3;
        public const int tree1GGJ_dcbe017ddb668d24fbbd84607bebbc08Index = 4;
        public const int tree2GGJ_6deeb2c1af05aa8418d68271a04a30d0Index = 5;
        public const int tree3GGJ_aeb6565d66e84134a8bed68b9c23a88cIndex = 6;
        public const int tree_GGJ_3bcf20e841cfdc74388cde29fa1de9baIndex = 7;
        public const int BuildingRot_d7c48c9304a42cb4786538e9ef8284a4Index = 8;
        public const int BuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6Index = 9;
        public const int BuildingRot2_e54e3390c037cdb4ea5c1b0191dd93ffIndex = 10;
        public const int Cube_6344a489f82917c4fa01c2adf8b0afd1Index = 11;
        public const int PlanetIndividualOrigins_fb542973efeb9b8439784d3664e0003aIndex = 12;
        public const int Player__char_32_1_555d1695bf1878941bdcea6e7bdd0b10Index = 13;
        public const int Player__char_32_2_75f6611ace5a6a74daa3ea8e6a775febIndex = 14;
        public const int PlayerHuman_6d57491473fb68a4a87f6eca2180c0d4Index = 15;
        public const int PlayerTree_6e41740ccd468754ebce2e5459d93cddIndex = 16;
        public const int TreeRot_9d98c1c2c8ca66341b697cd88abce46bIndex = 17;
        public const int TreeRot1_f3e71fd7c178b0741a7f8fa2e92e94cbIndex = 18;
        public const int TreeRot2_665e8f2632a4d3a46a693f897bb7ccaeIndex = 19;
        public const int TreeRot3_fd4e093c29f40b14ea1af5200044859cIndex = 20;
        public const int Trap_ba06265ea0ce0496daed310dbe2a5c20Index = 21;
        public const int trap__char_32_1_457588b80d22e4245966566d77356d43Index = 22;

        /// <summary>
        /// Each key is the matching constant's name without the Index suffix, and keys are compared
        /// case-sensitively. So the full key PlayerTree_6e41740ccd468754ebce2e5459d93cdd yields 16,
        /// while a bare PlayerTree finds nothing. A duplicate key in this initializer throws when
        /// the class is first initialized, so each name may appear only once.
        /// </summary>
        public static Dictionary<string, int> IndexForName = new Dictionary<string, int>
        {
            { "HexagonPlanetLast_9d078e07b9399aa4cb032287e7e9a327", HexagonPlanetLast_9d078e07b9399aa4cb032287e7e9a327Index},
            { "GreyboxBuilding_740dc65917c8b324eb303a2698f2dd1a", GreyboxBuilding_740dc65917c8b324eb303a2698f2dd1aIndex},
            { "GreyboxBuilding2_32d6247132758a74088777106e059e9d", GreyboxBuilding2_32d6247132758a74088777106e059e9dIndex},
            { "GreyboxBuilding3_8fbce83bfa2ab394197ba0c36dd48c6e", GreyboxBuilding3_8fbce83bfa2ab394197ba0c36dd48c6eIndex},
            { "tree1GGJ_dcbe017ddb668d24fbbd84607bebbc08", tree1GGJ_dcbe017ddb668d24fbbd84607bebbc08Index},
            { "tree2GGJ_6deeb2c1af05aa8418d68271a04a30d0", tree2GGJ_6deeb2c1af05aa8418d68271a04a30d0Index},
            { "tree3GGJ_aeb6565d66e84134a8bed68b9c23a88c", tree3GGJ_aeb6565d66e84134a8bed68b9c23a88cIndex},
            { "tree_GGJ_3bcf20e841cfdc74388cde29fa1de9ba", tree_GGJ_3bcf20e841cfdc74388cde29fa1de9baIndex},
            { "BuildingRot_d7c48c9304a42cb4786538e9ef8284a4", BuildingRot_d7c48c9304a42cb4786538e9ef8284a4Index},
            { "BuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6", BuildingRot1_d3b68f2763ee5354ea6e20ba9fe863b6Index},
            { "BuildingRot2_e54e3390c037cdb4ea5c1b0191dd93ff", BuildingRot2_e54e3390c037cdb4ea5c1b0191dd93ffIndex},
            { "Cube_6344a489f82917c4fa01c2adf8b0afd1", Cube_6344a489f82917c4fa01c2adf8b0afd1Index},
            { "PlanetIndividualOrigins_fb542973efeb9b8439784d3664e0003a", PlanetIndividualOrigins_fb542973efeb9b8439784d3664e0003aIndex},
            { "Player__char_32_1_555d1695bf1878941bdcea6e7bdd0b10", Player__char_32_1_555d1695bf1878941bdcea6e7bdd0b10Index},
            { "Player__char_32_2_75f6611ace5a6a74daa3ea8e6a775feb", Player__char_32_2_75f6611ace5a6a74daa3ea8e6a775febIndex},
            { "PlayerHuman_6d57491473fb68a4a87f6eca2180c0d4", PlayerHuman_6d57491473fb68a4a87f6eca2180c0d4Index},
            { "PlayerTree_6e41740ccd468754ebce2e5459d93cdd", PlayerTree_6e41740ccd468754ebce2e5459d93cddIndex},
            { "TreeRot_9d98c1c2c8ca66341b697cd88abce46b", TreeRot_9d98c1c2c8ca66341b697cd88abce46bIndex},
            { "TreeRot1_f3e71fd7c178b0741a7f8fa2e92e94cb", TreeRot1_f3e71fd7c178b0741a7f8fa2e92e94cbIndex},
            { "TreeRot2_665e8f2632a4d3a46a693f897bb7ccae", TreeRot2_665e8f2632a4d3a46a693f897bb7ccaeIndex},
            { "TreeRot3_fd4e093c29f40b14ea1af5200044859c", TreeRot3_fd4e093c29f40b14ea1af5200044859cIndex},
            { "Trap_ba06265ea0ce0496daed310dbe2a5c20", Trap_ba06265ea0ce0496daed310dbe2a5c20Index},
            { "trap__char_32_1_457588b80d22e4245966566d77356d43", trap__char_32_1_457588b80d22e4245966566d77356d43Index},
        };
    }
}
