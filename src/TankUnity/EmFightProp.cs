/*
 * Names the fight property ids as int constants so they can be used directly as indices or switch
 * cases against the numbers the server sends, without casts. The ids run from 0 to 34 in steps of
 * one and then continue at 36. Const values are copied into every caller at compile time, so
 * changing one here needs the callers rebuilt to agree.
 */
namespace TankUnity
{
    /// <summary>
    /// Ids of the fight properties the server sends (TFightProp). ArenaPlayerManager reads max HP
    /// as 0 and the view distance as 36.
    /// </summary>
    public static class EmFightProp
    {
        public const int EmFightProp_max_hp = 0;
        public const int EmFightProp_inh_power = 1;
        public const int EmFightProp_max_damage = 2;
        public const int EmFightProp_def_front = 3;
        public const int EmFightProp_def_flank = 4;
        public const int EmFightProp_def_back = 5;
        public const int EmFightProp_blo_front = 6;
        public const int EmFightProp_blo_flank = 7;
        public const int EmFightProp_blo_back = 8;
        public const int EmFightProp_ricochet_front = 9;
        public const int EmFightProp_ricochet_flank = 10;
        public const int EmFightProp_ricochet_back = 11;
        public const int EmFightProp_increase_distance = 12;
        public const int EmFightProp_penetration = 13;
        public const int EmFightProp_penetration_pceent = 14;
        public const int EmFightProp_cur_hp_reduce_rate = 15;
        public const int EmFightProp_fire_reduce_rate = 16;
        public const int EmFightProp_track_reduce_rate = 17;
        public const int EmFightProp_skip = 18;
        public const int EmFightProp_speed = 19;
        public const int EmFightProp_gun_rotate_speed = 20;
        public const int EmFightProp_rotate_speed = 21;
        public const int EmFightProp_fire_cd = 22;
        public const int EmFightProp_R = 23;
        public const int EmFightProp_static_collimation_r = 24;
        public const int EmFightProp_move_collimation_r = 25;
        public const int EmFightProp_rotate_collimation_r = 26;
        public const int EmFightProp_attack_collimation_r = 27;
        public const int EmFightProp_ADDTOBIG = 28;
        public const int EmFightProp_ADDTOSMALL = 29;
        public const int EmFightProp_single_cd = 30;
        public const int EmFightProp_clip_cd = 31;
        public const int EmFightProp_amminitirion_num = 32;
        public const int EmFightProp_run_range = 33;
        public const int EmFightProp_attack_range = 34;
        /// <summary>
        /// No constant here has the value 35, so a property arriving with id 35 matches none of
        /// these names, and code reading the view distance must use 36.
        /// </summary>
        public const int EmFightProp_inh_max_look_distance = 36;
    }
}
