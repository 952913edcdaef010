/*
 * Holds per-unit team state as static fields in fifteen nested classes, each with the same nine
 * fields: a display name, an active flag, level limits and counters, and three attack and cost
 * values. Because every field is static, values are shared across the whole process and are read
 * or written through the type name, such as StaticStatus_Team.Fox_1.level, with no instance or
 * scene object. Units start inactive at level 0 and ability 0, and their initial values differ
 * only in name and stepLevel (20, 50 or 100).
 */
using UnityEngine;

/// <summary>
/// The outer class has no members of its own and only scopes the nested classes, so attaching it to
/// a GameObject adds no behaviour.
/// </summary>
public class StaticStatus_Team : MonoBehaviour {

	/// <summary>
	/// The display string in name never matches the class identifier, in this class or in any
	/// sibling, so code that matches units by name must use the field value, not the type name.
	/// </summary>
	public class Fox_1 {
        public static string name="Compsognathus";
        public static bool isActive=false;
        /// <summary>
        /// Every unit uses 500, but level is a separate public static with no bound check in these
        /// classes, so keeping level at or below maxLevel falls to the code that writes it.
        /// </summary>
        public static int maxLevel=500;
		/// <summary>
		/// stepLevel varies per unit: it is 20 here, 100 in Boar_2 and 50 in Duck_5.
		/// </summary>
		public static int stepLevel=20;
        public static int level=0;
        public static int nowAbility=0;
        /// <summary>
        /// nowAtk, nextAtk and costUpgrade have no initializer, so they read 0.0 until assigned,
        /// and these classes never compute them.
        /// </summary>
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Boar_2 {
		public static string name="Triceratops";
		/// <summary>
		/// Like every unit, this one starts inactive, and because isActive is a public static,
		/// setting it to true is seen by all readers at once.
		/// </summary>
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=100;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Wolf_3 {
		public static string name="Dilophosaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=100;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Stag_1_4 {
		public static string name="Ankylosaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=100;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Duck_5 {
		/// <summary>
		/// Five units share the display prefix Pteranodon and differ only by the suffixes #1 to #5,
		/// so a name match must include the suffix.
		/// </summary>
		public static string name="Pteranodon #1";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=50;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Sparrow_6 {
		public static string name="Pteranodon #2";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=100;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Goat_7 {
		public static string name="Black Rapter";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Crow_8 {
		public static string name="Pteranodon #3";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Crocodile_9 {
		public static string name="Spinosaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Owl_10 {
		public static string name="Pteranodon #4";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=50;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Bear_11 {
		public static string name="Stegosaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=100;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Seagull_12 {
		public static string name="Pteranodon #5";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Stag_2_13 {
		public static string name="Brontosaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=50;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Rhino_14 {
		public static string name="Black Spinosaur";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
	public class Lion_15 {
		/// <summary>
		/// To add a unit, copy this nine-field block into a new nested class; the classes share no
		/// base type, so each one is reached only by its own name.
		/// </summary>
		public static string name="Carnotaurus";
		public static bool isActive=false;
        public static int maxLevel=500;
		public static int stepLevel=20;
		public static int level=0;
        public static int nowAbility=0;
        public static double nowAtk;
        public static double nextAtk;
        public static double costUpgrade;
	}
}
