/*
 * Supplies named color sets for tree map drawing, each built on demand from a fixed table of hex
 * strings and then cached in a static field. Every named static property uses the same
 * double-checked lock on one shared object and calls LoadPalette, which passes the name to
 * GetDefault. GetDefault picks the matching hex table, and CreateTreeMapPalette turns it into
 * Color values and stamps the name. KnownPalettes collects all the cached palettes into one list
 * in a fixed order, loading each one the first time it is read. Palettes made with the public
 * constructors instead start from a caller-supplied or new empty color list and have no name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls.Design;

namespace Telerik.WinControls.UI.TreeMap
{

    /// <summary>
    /// Represents a collection of colors to use in chart visualization.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class TreeMapPalette
    {
        /// <summary>
        /// These constants serve twice: as the exact, case-sensitive switch labels in GetDefault
        /// and as the Name stamped onto each built palette. A built-in palette's Name therefore
        /// always equals the constant its getter passed in, and editing a value here changes both
        /// the lookup key and the visible name together.
        /// </summary>
        internal const string DefaultPaletteName = "Default";
        internal const string ArcticPaletteName = "Arctic";
        internal const string AutumnPaletteName = "Autumn";
        internal const string ColdPaletteName = "Cold";
        internal const string FlowerPaletteName = "Flower";
        internal const string ForestPaletteName = "Forest";
        internal const string GrayscalePaletteName = "Grayscale";
        internal const string GroundPaletteName = "Ground";
        internal const string LilacPaletteName = "Lilac";
        internal const string MetroPaletteName = "Metro";
        internal const string NaturalPaletteName = "Natural";
        internal const string PastelPaletteName = "Pastel";
        internal const string RainbowPaletteName = "Rainbow";
        internal const string SpringPaletteName = "Spring";
        internal const string SummerPaletteName = "Summer";
        internal const string WarmPaletteName = "Warm";
        internal const string Windows8PaletteName = "Windows8";
        internal const string SunPaletteName = "Sun";
        internal const string Office2013PaletteName = "Office2013";
        internal const string VisualStudio2013PaletteName = "VisualStudio2013";
        internal const string GreenPaletteName = "Green";
        internal const string Office2016PaletteName = "Office2016";
        internal const string MaterialPaletteName = "Material";
        internal const string FluentPaletteName = "Fluent";
        internal const string CrystalPaletteName = "Crystal";
        internal const string VisualStudio2019PaletteName = "VisualStudio2019";
        internal const string Office2019PaletteName = "Office2019";
        /// <summary>
        /// Adding a palette takes five matching pieces: a constant, a cache field, a getter, a case
        /// in GetDefault and an entry in KnownPalettes. Without the case, the name falls through to
        /// the default branch and yields an empty, unnamed palette; without the entry, the palette
        /// works but is absent from KnownPalettes.
        /// </summary>
        internal const string Windows11PaletteName = "Windows11";

        /// <summary>
        /// Null until KnownPalettes is first read. After that it holds one list, and every later
        /// caller receives that same list instance rather than a copy.
        /// </summary>
        private static List<TreeMapPalette> knownPalettes;
        /// <summary>
        /// One lock object is shared by every palette getter, so two threads that start loading
        /// different palettes at the same moment still take turns inside LoadPalette.
        /// </summary>
        private static object lockInstance = new object();
        /// <summary>
        /// Each of these fields caches one built-in palette. It stays null until its getter first
        /// runs and then holds the instance that getter returns on every later call. A field is
        /// assigned only after LoadPalette returns, so a failed load leaves it null.
        /// </summary>
        private static TreeMapPalette defaultPalette;
        private static TreeMapPalette arcticPalette;
        private static TreeMapPalette autumnPalette;
        private static TreeMapPalette coldPalette;
        private static TreeMapPalette flowerPalette;
        private static TreeMapPalette forestPalette;
        private static TreeMapPalette grayscalePalette;
        private static TreeMapPalette groundPalette;
        private static TreeMapPalette lilacPalette;
        private static TreeMapPalette metroPalette;
        private static TreeMapPalette naturalPalette;
        private static TreeMapPalette pastelPalette;
        private static TreeMapPalette rainbowPalette;
        private static TreeMapPalette springPalette;
        private static TreeMapPalette summerPalette;
        private static TreeMapPalette warmPalette;
        private static TreeMapPalette windows8Palette;
        private static TreeMapPalette sunPalette;
        private static TreeMapPalette office2013Palette;
        private static TreeMapPalette visualStudio2013Palette;
        private static TreeMapPalette greenPalette;
        private static TreeMapPalette office2016Palette;
        private static TreeMapPalette materialPalette;
        private static TreeMapPalette fluentPalette;
        private static TreeMapPalette crystalPalette;
        private static TreeMapPalette visualStudio2019Palette;
        private static TreeMapPalette office2019Palette;
        private static TreeMapPalette windows11Palette;

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapPalette"/> class.
        /// </summary>
        public TreeMapPalette()
            : this(new List<Color>())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeMapPalette"/> class.
        /// </summary>
        /// <param name="colors">The colors of the palette</param>
        public TreeMapPalette(List<Color> colors)
        {
            // The check runs before assignment, so Colors is never null afterwards. IsEmpty reads
            // Colors.Count and CreateTreeMapPalette calls Colors.Add without checking for null
            // themselves.
            if (colors == null)
            {
                // The exception type is ArgumentException itself. A caller that catches only
                // ArgumentNullException will not catch it, because that type derives from
                // ArgumentException, not the other way round.
                throw new System.ArgumentException("Colors cannot be null");
            }

            // The list is stored by reference, not copied, so later changes the caller makes to it
            // show up in this palette. Because of this, the parameterless constructor's new List
            // gives each palette its own separate list.
            this.Colors = colors;
        }

        /// <summary>
        /// Gets or sets the name of the palette.
        /// </summary>
        public string Name
        {
            // Has no default value and stays null unless set. Only CreateTreeMapPalette assigns it
            // for the built-in palettes; palettes from the constructors or from Empty keep a null
            // Name.
            get;
            set;
        }

        /// <summary>
        /// Gets an array of colors in the palette.
        /// </summary>
        public List<Color> Colors
        {
            // The private setter fixes the list reference after construction, but the list itself
            // can still change. CreateTreeMapPalette fills it through Add, and any code holding a
            // palette can add or remove colors the same way.
            get;
            private set;
        }

        /// <summary>
        /// Gets a value indicating whether palette is empty, i.e. contains zero colors.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Reads the current count each time, so the result follows later edits. For
                // example, new TreeMapPalette().IsEmpty is true, and after one Colors.Add it
                // becomes false.
                return this.Colors.Count == 0;
            }
        }

        /// <summary>
        /// Returns the 28 built-in palettes in the order of the Add calls below, loading any that
        /// are not yet cached.
        /// </summary>
        public static List<TreeMapPalette> KnownPalettes 
        { get 
            {
                // Only the first read builds the list; later reads go straight to the return. The
                // order set here stays the same for the rest of the process.
                if (knownPalettes == null)
                {
                    // Each Add reads a palette getter, so the first read of KnownPalettes loads
                    // all 28 palettes through their own locked paths. The entries are the same
                    // objects those getters return, not separate copies.
                    knownPalettes = new List<TreeMapPalette>();
                    // Position in the list follows these lines: Default is at index 0, Arctic at
                    // index 1, and so on down to the last entry at index 27.
                    knownPalettes.Add(Default);
                    knownPalettes.Add(Arctic);
                    knownPalettes.Add(Autumn);
                    knownPalettes.Add(Cold);
                    knownPalettes.Add(Flower);
                    knownPalettes.Add(Forest);
                    knownPalettes.Add(Grayscale);
                    knownPalettes.Add(Ground);
                    knownPalettes.Add(Lilac);
                    knownPalettes.Add(Metro);
                    knownPalettes.Add(Natural);
                    knownPalettes.Add(Pastel);
                    knownPalettes.Add(Rainbow);
                    knownPalettes.Add(Spring);
                    knownPalettes.Add(Summer);
                    knownPalettes.Add(Warm);
                    // This entry is the only one whose palette holds 17 colors; every other entry
                    // in the list holds eight.
                    knownPalettes.Add(Windows8);
                    knownPalettes.Add(Sun);
                    knownPalettes.Add(Office2013);
                    knownPalettes.Add(VisualStudio2013);
                    knownPalettes.Add(Green);
                    knownPalettes.Add(Office2016);
                    knownPalettes.Add(Material);
                    knownPalettes.Add(Fluent);
                    knownPalettes.Add(Crystal);
                    knownPalettes.Add(VisualStudio2019);
                    knownPalettes.Add(Office2019);
                    // The last of the 28 adds; its palette ends up at index 27.
                    knownPalettes.Add(Windows11);
                }

                return knownPalettes;
            } 
        }

        /// <summary>
        /// Gets palette that contains zero colors.
        /// </summary>
        public static TreeMapPalette Empty { get { return new TreeMapPalette(); } }

        /// <summary>
        /// Gets a palette containing the Default colors. 
        /// </summary>
        /// <value>The default palette.</value>
        public static TreeMapPalette Default
        {
            // The outer null test lets the usual case return the cached palette without taking the
            // lock. The inner test repeats it inside the lock because another thread may have
            // finished loading between the two checks; without it LoadPalette would run again and
            // replace the field with a second instance.
            get
            {
                if (defaultPalette == null)
                {
                    // All getters lock the same lockInstance object rather than one lock per
                    // palette, so at most one palette is built at a time.
                    lock (lockInstance)
                    {
                        if (defaultPalette == null)
                        {
                            // Passes the constant, so the resulting palette's Name is that
                            // constant and its eight colors come from the matching case in
                            // GetDefault.
                            defaultPalette = LoadPalette(DefaultPaletteName);
                        }
                    }
                }
                return defaultPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Arctic colors. 
        /// </summary>
        /// <value>The arctic palette.</value>
        public static TreeMapPalette Arctic
        {
            get
            {
                if (arcticPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (arcticPalette == null)
                        {
                            // Same locked, lazy load as Default. The name handed over must match a
                            // case label in GetDefault, or the cached result would be an empty
                            // palette with a null Name.
                            arcticPalette = LoadPalette(ArcticPaletteName);
                        }
                    }
                }
                return arcticPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Autumn colors. 
        /// </summary>
        /// <value>The autumn palette.</value>
        public static TreeMapPalette Autumn
        {
            get
            {
                if (autumnPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (autumnPalette == null)
                        {
                            // Loaded once; later reads of this getter return this same instance,
                            // including from KnownPalettes.
                            autumnPalette = LoadPalette(AutumnPaletteName);
                        }
                    }
                }
                return autumnPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Cold colors. 
        /// </summary>
        /// <value>The cold palette.</value>
        public static TreeMapPalette Cold
        {
            get
            {
                if (coldPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (coldPalette == null)
                        {
                            // The inner null test guards this assignment, so racing threads cannot
                            // both store a palette here.
                            coldPalette = LoadPalette(ColdPaletteName);
                        }
                    }
                }
                return coldPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Flower colors. 
        /// </summary>
        /// <value>The flower palette.</value>
        public static TreeMapPalette Flower
        {
            get
            {
                if (flowerPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (flowerPalette == null)
                        {
                            // Builds a fresh palette through GetDefault and keeps it in
                            // flowerPalette for all later reads.
                            flowerPalette = LoadPalette(FlowerPaletteName);
                        }
                    }
                }
                return flowerPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Forest colors. 
        /// </summary>
        /// <value>The forest palette.</value>
        public static TreeMapPalette Forest
        {
            get
            {
                if (forestPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (forestPalette == null)
                        {
                            // If the conversion in CreateTreeMapPalette throws, the exception
                            // leaves this getter before the assignment, and forestPalette stays
                            // null so the next read tries again.
                            forestPalette = LoadPalette(ForestPaletteName);
                        }
                    }
                }
                return forestPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Grayscale colors. 
        /// </summary>
        /// <value>The grayscale palette.</value>
        public static TreeMapPalette Grayscale
        {
            get
            {
                if (grayscalePalette == null)
                {
                    lock (lockInstance)
                    {
                        if (grayscalePalette == null)
                        {
                            // Every color in this table has equal red, green and blue digits,
                            // which ColorConverter turns into gray shades.
                            grayscalePalette = LoadPalette(GrayscalePaletteName);
                        }
                    }
                }
                return grayscalePalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Ground colors. 
        /// </summary>
        /// <value>The ground palette.</value>
        public static TreeMapPalette Ground
        {
            get
            {
                if (groundPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (groundPalette == null)
                        {
                            // The cached instance is shared, so a change made to its Colors list
                            // is seen by every later reader of this property.
                            groundPalette = LoadPalette(GroundPaletteName);
                        }
                    }
                }
                return groundPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Lilac colors. 
        /// </summary>
        /// <value>The lilac palette.</value>
        public static TreeMapPalette Lilac
        {
            get
            {
                if (lilacPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (lilacPalette == null)
                        {
                            // Same pattern: lock, recheck, then load by constant name.
                            lilacPalette = LoadPalette(LilacPaletteName);
                        }
                    }
                }
                return lilacPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Metro colors. 
        /// </summary>
        /// <value>The metro palette.</value>
        public static TreeMapPalette Metro
        {
            get
            {
                if (metroPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (metroPalette == null)
                        {
                            // Loads the eight-color table from GetDefault on first use only.
                            metroPalette = LoadPalette(MetroPaletteName);
                        }
                    }
                }
                return metroPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Natural colors. 
        /// </summary>
        /// <value>The natural palette.</value>
        public static TreeMapPalette Natural
        {
            get
            {
                if (naturalPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (naturalPalette == null)
                        {
                            // Reads after this assignment skip the lock entirely because the outer
                            // check finds the field set.
                            naturalPalette = LoadPalette(NaturalPaletteName);
                        }
                    }
                }
                return naturalPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Pastel colors. 
        /// </summary>
        /// <value>The pastel palette.</value>
        public static TreeMapPalette Pastel
        {
            get
            {
                if (pastelPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (pastelPalette == null)
                        {
                            // As with the others, the palette's Name is set from the constant
                            // passed here.
                            pastelPalette = LoadPalette(PastelPaletteName);
                        }
                    }
                }
                return pastelPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Rainbow colors. 
        /// </summary>
        /// <value>The rainbow palette.</value>
        public static TreeMapPalette Rainbow
        {
            get
            {
                if (rainbowPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (rainbowPalette == null)
                        {
                            // The order of colors in the palette follows the order of strings in
                            // this name's table in GetDefault.
                            rainbowPalette = LoadPalette(RainbowPaletteName);
                        }
                    }
                }
                return rainbowPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Spring colors. 
        /// </summary>
        /// <value>The Spring palette.</value>
        public static TreeMapPalette Spring
        {
            get
            {
                if (springPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (springPalette == null)
                        {
                            // Same lazy load; the result is stored only once the whole palette is
                            // built.
                            springPalette = LoadPalette(SpringPaletteName);
                        }
                    }
                }
                return springPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Summer colors. 
        /// </summary>
        /// <value>The Summer palette.</value>
        public static TreeMapPalette Summer
        {
            get
            {
                if (summerPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (summerPalette == null)
                        {
                            // First call builds it; the field then answers every later call.
                            summerPalette = LoadPalette(SummerPaletteName);
                        }
                    }
                }
                return summerPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Warm colors. 
        /// </summary>
        /// <value>The Warm palette.</value>
        public static TreeMapPalette Warm
        {
            get
            {
                if (warmPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (warmPalette == null)
                        {
                            // The cache field is written only while the lock is held.
                            warmPalette = LoadPalette(WarmPaletteName);
                        }
                    }
                }
                return warmPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Windows8 colors. 
        /// </summary>
        /// <value>The Windows8 palette.</value>
        public static TreeMapPalette Windows8
        {
            get
            {
                if (windows8Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (windows8Palette == null)
                        {
                            // This is the only built-in palette with 17 colors; after loading,
                            // Colors.Count is 17 rather than the eight seen everywhere else.
                            windows8Palette = LoadPalette(Windows8PaletteName);
                        }
                    }
                }
                return windows8Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Sun colors. 
        /// </summary>
        /// <value>The Sun palette.</value>
        public static TreeMapPalette Sun
        {
            get
            {
                if (sunPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (sunPalette == null)
                        {
                            // Loaded under the shared lock like the rest and then cached.
                            sunPalette = LoadPalette(SunPaletteName);
                        }
                    }
                }
                return sunPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Office2013 colors. 
        /// </summary>
        /// <value>The Office2013 palette.</value>
        public static TreeMapPalette Office2013
        {
            get
            {
                if (office2013Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (office2013Palette == null)
                        {
                            // The constant passed here is both the GetDefault key and the Name
                            // this palette will carry.
                            office2013Palette = LoadPalette(Office2013PaletteName);
                        }
                    }
                }
                return office2013Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the VisualStudio2013 colors. 
        /// </summary>
        /// <value>The VisualStudio2013 palette.</value>
        public static TreeMapPalette VisualStudio2013
        {
            get
            {
                if (visualStudio2013Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (visualStudio2013Palette == null)
                        {
                            // Same double-checked lazy load; the outer test keeps later reads free
                            // of locking.
                            visualStudio2013Palette = LoadPalette(VisualStudio2013PaletteName);
                        }
                    }
                }
                return visualStudio2013Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Green colors. 
        /// </summary>
        /// <value>The Green palette.</value>
        public static TreeMapPalette Green
        {
            get
            {
                if (greenPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (greenPalette == null)
                        {
                            // Builds the eight-color table for this name once and then caches it.
                            greenPalette = LoadPalette(GreenPaletteName);
                        }
                    }
                }
                return greenPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Office2016 colors. 
        /// </summary>
        /// <value>The Office2016 palette.</value>
        public static TreeMapPalette Office2016
        {
            get
            {
                if (office2016Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (office2016Palette == null)
                        {
                            // A failed conversion leaves this field null, so the next read
                            // attempts the load again.
                            office2016Palette = LoadPalette(Office2016PaletteName);
                        }
                    }
                }
                return office2016Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Material colors. 
        /// </summary>
        /// <value>The Material palette.</value>
        public static TreeMapPalette Material
        {
            get
            {
                if (materialPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (materialPalette == null)
                        {
                            // Loaded under lockInstance and then reused by every later caller.
                            materialPalette = LoadPalette(MaterialPaletteName);
                        }
                    }
                }
                return materialPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Fluent colors. 
        /// </summary>
        /// <value>The Fluent palette.</value>
        public static TreeMapPalette Fluent
        {
            get
            {
                if (fluentPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (fluentPalette == null)
                        {
                            // Same locked, lazy load keyed by the constant name.
                            fluentPalette = LoadPalette(FluentPaletteName);
                        }
                    }
                }
                return fluentPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Crystal colors. 
        /// </summary>
        /// <value>The Crystal palette.</value>
        public static TreeMapPalette Crystal
        {
            get
            {
                if (crystalPalette == null)
                {
                    lock (lockInstance)
                    {
                        if (crystalPalette == null)
                        {
                            // Cached after the first build; KnownPalettes holds this same
                            // instance.
                            crystalPalette = LoadPalette(CrystalPaletteName);
                        }
                    }
                }
                return crystalPalette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Visual Studio 2019 colors. 
        /// </summary>
        /// <value>The Visual Studio 2019 palette.</value>
        public static TreeMapPalette VisualStudio2019
        {
            get
            {
                if (visualStudio2019Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (visualStudio2019Palette == null)
                        {
                            // The inner null check stops a second thread from loading the palette
                            // again after it waited on the lock.
                            visualStudio2019Palette = LoadPalette(VisualStudio2019PaletteName);
                        }
                    }
                }
                return visualStudio2019Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Office 2019 colors. 
        /// </summary>
        /// <value>Office 2019 palette.</value>
        public static TreeMapPalette Office2019
        {
            get
            {
                if (office2019Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (office2019Palette == null)
                        {
                            // Built from its eight-entry table and kept for later reads.
                            office2019Palette = LoadPalette(Office2019PaletteName);
                        }
                    }
                }
                return office2019Palette;
            }
        }

        /// <summary>
        /// Gets a palette containing the Windows 11 colors.
        /// </summary>
        /// <value>Windows 11 palette.</value>
        public static TreeMapPalette Windows11
        {
            get
            {
                if (windows11Palette == null)
                {
                    lock (lockInstance)
                    {
                        if (windows11Palette == null)
                        {
                            // The newest getter follows the same pattern; its palette is also the
                            // last entry added in KnownPalettes.
                            windows11Palette = LoadPalette(Windows11PaletteName);
                        }
                    }
                }
                return windows11Palette;
            }
        }

        /// <summary>
        /// Forwards to GetDefault and caches nothing itself, so each direct call builds a new
        /// instance. Only the static getters keep a single shared one.
        /// </summary>
        internal static TreeMapPalette LoadPalette(string name)
        {
            return TreeMapPalette.GetDefault(name);
        }

        /// <summary>
        /// Maps a name to its hex table through an exact, case-sensitive string switch with 28
        /// cases. An unknown name, including null, which a C# string switch sends to default,
        /// returns a new empty palette instead of throwing.
        /// </summary>
        private static TreeMapPalette GetDefault(string name)
        {
            switch (name)
            {
                // Each case passes the name it matched to CreateTreeMapPalette, so the built
                // palette's Name is exactly that constant. The declared array size must equal the
                // number of initializer strings, which the compiler checks.
                case DefaultPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF43A1FF", "#FFFF7B43", "#FF00CC66", "#FFFFCC33", "#FFA16FE8", "#FFFF4555", "#FF1181FF", "#FFB3CD2B"}); 
                case ArcticPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF8FCAEE", "#FF4CA9D7", "#FF1E7BA9", "#FFBDC1C5", "#FF8C8C8C", "#FFCF1C1F", "#FFF0484B", "#FFFF867F"}); 
                case AutumnPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF97A035", "#FFBFAD61", "#FFE2CB70", "#FFECB552", "#FFDD7F33", "#FFD15B27", "#FFB54824", "#FF7D3B25"}); 
                case ColdPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF83D4F1", "#FF4BAEDB", "#FF288DBA", "#FF7CCCD6", "#FF4BADB9", "#FF97CFE5", "#FF63B2CF", "#FF4593AC"}); 
                case FlowerPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFDD789B", "#FFAAC271", "#FF9F8E7C", "#FFE0D26D", "#FFE494BB", "#FF85B379", "#FFAAA1A1", "#FFDEB3B7"}); 
                case ForestPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFADB827", "#FFF1A54C", "#FFA66940", "#FFDB6340", "#FFDCA063", "#FF8BA041", "#FFC09366", "#FFF2BE4B"});                
                case GrayscalePaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF404040", "#FF808080", "#FFB3B3B3", "#FF595959", "#FF999999", "#FFC0C0C0", "#FF666666", "#FFA6A6A6"}); 
                case GroundPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFFFBE8C", "#FFF2875A", "#FFCC4343", "#FF6C524E", "#FF8A7161", "#FFB09176", "#FFDAB89B", "#FFB65845"}); 
                case LilacPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF88C97F", "#FF80D5CF", "#FFC3AAEF", "#FF6E8FD4", "#FFA4D386", "#FFA4B5EF", "#FF61BBD1", "#FFA0A0D2"}); 
                case MetroPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF8EC441", "#FF1B9DDE", "#FFF59700", "#FFD4DF32", "#FF339933", "#FF00ABA9", "#FFDC5B20", "#FFE8BC34"}); 
                case NaturalPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFEF7513", "#FFF0A13F", "#FFEFD159", "#FFC1CA5F", "#FF97A031", "#FFADA17E", "#FF8B473A", "#FFCE4226"}); 
                case PastelPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFC9A2C8", "#FF98BED9", "#FF9CD084", "#FF719BAE", "#FF80C4B2", "#FF94A0BC", "#FFA0CBD3", "#FFD9CAD1"}); 
                case RainbowPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF1171CA", "#FF3294DA", "#FF45B5B2", "#FF8CC221", "#FFAFDA3D", "#FFE3DA20", "#FFF58E13", "#FFE03D0B"}); 
                case SpringPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFBED781", "#FFF8A6C4", "#FF84C3BA", "#FFC0B2B2", "#FF9DCE67", "#FFF48EAD", "#FFE0CCCA", "#FFA0CBDA"}); 
                case SummerPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FF3FA7C4", "#FF9ED552", "#FFE1DB63", "#FFC49FD9", "#FFC5DF5E", "#FF55C0CD", "#FF86D8A6", "#FFADADD7"}); 
                case WarmPaletteName:
                    return CreateTreeMapPalette(name, new string[8]{"#FFF3D24F", "#FFFAC24D", "#FFF9AC3B", "#FFF58E13", "#FFFA6800", "#FFF04600", "#FFDE2E05", "#FFCB0C0C"}); 
                case Windows8PaletteName:
                    // This table declares 17 strings where every other case declares eight, so
                    // this palette's Colors.Count differs from the rest.
                    return CreateTreeMapPalette(name, new string[17] { "#FF80B328", "#FF829910", "#FF33AACA", "#FF5F92E2", "#FF00BFBF", "#FF7126BA", "#FFFF5D00", "#FFE98500", "#FFA11D00", "#FF785034", "#FF807959", "#FF597C80", "#FF77804D", "#FF4D4D99", "#FF3A7070", "#FFCACACA", "#FF434343" }); 
                case SunPaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF68D5E6", "#FFEC9E90", "#FFFFBF4D", "#FF695E62", "#FF8B8FF9", "#FFCC5EB7", "#FFEB5933", "#FFA63537" }); 
                case Office2013PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF0072C6", "#FF007133", "#FFDD5800", "#FF00178F", "#FF682079", "#FFA13B39", "#FF087669", "#FF1B9DDE" }); 
                case VisualStudio2013PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF3399FF", "#FF014358", "#FF1F8A71", "#FFBDD63B", "#FFFFE00B", "#FFF27421", "#FFBB0000", "#FF550033" });
                case GreenPaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF7FBC41", "#FF4D9221", "#FF276419", "#FF114605", "#FF004F3F", "#FF005F66", "#FF017351", "#FF03C383" });
                case Office2016PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF5B9BD5", "#FFED7D31", "#FFA5A5A5", "#FFFFC000", "#FF4472C4", "#FF70AD47", "#FF255E91", "#FF9E480E" });
                case MaterialPaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF3F51B5", "#FFE91E63", "#FFFFC107", "#FF009688", "#FF9C27B0", "#FF2196F3", "#FF8BC34A", "#FF795548" });
                case FluentPaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF0099BC", "#FFE74856", "#FFFFB900", "#FF0078D7", "#FF8764B8", "#FF00CC6A", "#FF00B7C3", "#FFCA5010" });
                case CrystalPaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF3366FF", "#FFCC3366", "#FFFFCC00", "#FF0099FF", "#FF6633CC", "#FF00CC99", "#FF00CCFF", "#FFFF9933" });
                case VisualStudio2019PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF3F4E8A", "#FF40778D", "#FF4F8B3F", "#FFB1CB2A", "#FFE0C509", "#FF8B7B3F", "#FF8C3F76", "#FF563F8C" });
                case Office2019PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF106CBB", "#FFF05A67", "#FFEDDD31", "#FF2E93E8", "#FFA16FE8", "#FF3DE996", "#FF37D9E4", "#FFEC7E33" });
                case Windows11PaletteName:
                    return CreateTreeMapPalette(name, new string[8] { "#FF0078D4", "#FFEA005E", "#FF60CCFE", "#FF0093F9", "#FF00B7C3", "#FFFFB900", "#FFC239B3", "#FF6B69D6" });
                default:
                    // Empty creates a new instance on each call, so unknown names never share an
                    // object; the result has IsEmpty true and a null Name.
                    return Empty;
            }
        }

        /// <summary>
        /// Starts from a new empty palette and converts the strings in order, so Colors[i] always
        /// comes from hexColors[i]. A table of n strings gives a palette of n colors.
        /// </summary>
        private static TreeMapPalette CreateTreeMapPalette(string name, string[] hexColors)
        {
            // ColorConverter reads a string of "#" followed by eight hex digits as alpha, red,
            // green and blue, two digits each. Every table here begins each string with FF, so
            // every built-in color is fully opaque.
            var converter = new ColorConverter();
            TreeMapPalette palette = new TreeMapPalette();

            // The loop count comes from the array length, so the 17-entry table needs no special
            // handling.
            var colorsCount = hexColors.Length;
            for (int i = 0; i < colorsCount; i++)
            {
                // ConvertFromString returns object, so the cast to Color is needed. Any exception
                // from the conversion passes straight out, and no partly filled palette is
                // returned.
                Color color = (Color)converter.ConvertFromString(hexColors[i]);
                palette.Colors.Add(color);
            }

            // Name is set only after all colors convert, so a palette that reaches this line
            // always has both its name and its full color list.
            palette.Name = name;
            // Returns a new instance on every call; sharing happens only through the static cache
            // fields that the getters fill.
            return palette;
        }
    }
}
