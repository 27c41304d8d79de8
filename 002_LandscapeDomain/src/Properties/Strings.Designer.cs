namespace LocationSpecies.Domain.Properties {
    
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LocationSpecies.Domain.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cactus.
        /// </summary>
        public static string GrowthForm_Cactus {
            get {
                return ResourceManager.GetString("GrowthForm_Cactus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Herb.
        /// </summary>
        public static string GrowthForm_Herb {
            get {
                return ResourceManager.GetString("GrowthForm_Herb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palm.
        /// </summary>
        public static string GrowthForm_Palm {
            get {
                return ResourceManager.GetString("GrowthForm_Palm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shrub.
        /// </summary>
        public static string GrowthForm_Shrub {
            get {
                return ResourceManager.GetString("GrowthForm_Shrub", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shrub / Small Tree.
        /// </summary>
        public static string GrowthForm_ShrubOrSmallTree {
            get {
                return ResourceManager.GetString("GrowthForm_ShrubOrSmallTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tree.
        /// </summary>
        public static string GrowthForm_Tree {
            get {
                return ResourceManager.GetString("GrowthForm_Tree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string GrowthForm_Unknown {
            get {
                return ResourceManager.GetString("GrowthForm_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vine.
        /// </summary>
        public static string GrowthForm_Vine {
            get {
                return ResourceManager.GetString("GrowthForm_Vine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fast.
        /// </summary>
        public static string GrowthRate_Fast {
            get {
                return ResourceManager.GetString("GrowthRate_Fast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moderate.
        /// </summary>
        public static string GrowthRate_Moderate {
            get {
                return ResourceManager.GetString("GrowthRate_Moderate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slow.
        /// </summary>
        public static string GrowthRate_Slow {
            get {
                return ResourceManager.GetString("GrowthRate_Slow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        public static string Impact_High {
            get {
                return ResourceManager.GetString("Impact_High", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string Impact_Low {
            get {
                return ResourceManager.GetString("Impact_Low", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        public static string Impact_Medium {
            get {
                return ResourceManager.GetString("Impact_Medium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Atoll.
        /// </summary>
        public static string LocationType_Atoll {
            get {
                return ResourceManager.GetString("LocationType_Atoll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autonomous Community.
        /// </summary>
        public static string LocationType_AutonomousCommunity {
            get {
                return ResourceManager.GetString("LocationType_AutonomousCommunity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Borough.
        /// </summary>
        public static string LocationType_Borough {
            get {
                return ResourceManager.GetString("LocationType_Borough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canton.
        /// </summary>
        public static string LocationType_Canton {
            get {
                return ResourceManager.GetString("LocationType_Canton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Census Subdivision.
        /// </summary>
        public static string LocationType_CensusSubdivision {
            get {
                return ResourceManager.GetString("LocationType_CensusSubdivision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string LocationType_City {
            get {
                return ResourceManager.GetString("LocationType_City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commonwealth.
        /// </summary>
        public static string LocationType_Commonwealth {
            get {
                return ResourceManager.GetString("LocationType_Commonwealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commune.
        /// </summary>
        public static string LocationType_Commune {
            get {
                return ResourceManager.GetString("LocationType_Commune", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continent.
        /// </summary>
        public static string LocationType_Continent {
            get {
                return ResourceManager.GetString("LocationType_Continent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string LocationType_Country {
            get {
                return ResourceManager.GetString("LocationType_Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to County.
        /// </summary>
        public static string LocationType_County {
            get {
                return ResourceManager.GetString("LocationType_County", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to County Subdivision.
        /// </summary>
        public static string LocationType_CountySubdivision {
            get {
                return ResourceManager.GetString("LocationType_CountySubdivision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crown Dependency.
        /// </summary>
        public static string LocationType_CrownDependency {
            get {
                return ResourceManager.GetString("LocationType_CrownDependency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delegation.
        /// </summary>
        public static string LocationType_Delegation {
            get {
                return ResourceManager.GetString("LocationType_Delegation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        public static string LocationType_Department {
            get {
                return ResourceManager.GetString("LocationType_Department", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to District.
        /// </summary>
        public static string LocationType_District {
            get {
                return ResourceManager.GetString("LocationType_District", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Division.
        /// </summary>
        public static string LocationType_Division {
            get {
                return ResourceManager.GetString("LocationType_Division", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emirate.
        /// </summary>
        public static string LocationType_Emirate {
            get {
                return ResourceManager.GetString("LocationType_Emirate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Estate.
        /// </summary>
        public static string LocationType_Estate {
            get {
                return ResourceManager.GetString("LocationType_Estate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Governorate.
        /// </summary>
        public static string LocationType_Governorate {
            get {
                return ResourceManager.GetString("LocationType_Governorate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Island Group.
        /// </summary>
        public static string LocationType_IslandGroup {
            get {
                return ResourceManager.GetString("LocationType_IslandGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Municipality.
        /// </summary>
        public static string LocationType_Municipality {
            get {
                return ResourceManager.GetString("LocationType_Municipality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Municipio.
        /// </summary>
        public static string LocationType_Municipio {
            get {
                return ResourceManager.GetString("LocationType_Municipio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nation.
        /// </summary>
        public static string LocationType_Nation {
            get {
                return ResourceManager.GetString("LocationType_Nation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oblast.
        /// </summary>
        public static string LocationType_Oblast {
            get {
                return ResourceManager.GetString("LocationType_Oblast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parish.
        /// </summary>
        public static string LocationType_Parish {
            get {
                return ResourceManager.GetString("LocationType_Parish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place.
        /// </summary>
        public static string LocationType_Place {
            get {
                return ResourceManager.GetString("LocationType_Place", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefecture.
        /// </summary>
        public static string LocationType_Prefecture {
            get {
                return ResourceManager.GetString("LocationType_Prefecture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Province.
        /// </summary>
        public static string LocationType_Province {
            get {
                return ResourceManager.GetString("LocationType_Province", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quarter.
        /// </summary>
        public static string LocationType_Quarter {
            get {
                return ResourceManager.GetString("LocationType_Quarter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rayon.
        /// </summary>
        public static string LocationType_Rayon {
            get {
                return ResourceManager.GetString("LocationType_Rayon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Region.
        /// </summary>
        public static string LocationType_Region {
            get {
                return ResourceManager.GetString("LocationType_Region", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string LocationType_State {
            get {
                return ResourceManager.GetString("LocationType_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Territorial Authority.
        /// </summary>
        public static string LocationType_TerritorialAuthority {
            get {
                return ResourceManager.GetString("LocationType_TerritorialAuthority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Territory.
        /// </summary>
        public static string LocationType_Territory {
            get {
                return ResourceManager.GetString("LocationType_Territory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit.
        /// </summary>
        public static string LocationType_Unit {
            get {
                return ResourceManager.GetString("LocationType_Unit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voblasts.
        /// </summary>
        public static string LocationType_Voblasts {
            get {
                return ResourceManager.GetString("LocationType_Voblasts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ward.
        /// </summary>
        public static string LocationType_Ward {
            get {
                return ResourceManager.GetString("LocationType_Ward", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to World.
        /// </summary>
        public static string LocationType_World {
            get {
                return ResourceManager.GetString("LocationType_World", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string LocationType_Zone {
            get {
                return ResourceManager.GetString("LocationType_Zone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long.
        /// </summary>
        public static string Longevity_Long {
            get {
                return ResourceManager.GetString("Longevity_Long", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moderate.
        /// </summary>
        public static string Longevity_Moderate {
            get {
                return ResourceManager.GetString("Longevity_Moderate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Short.
        /// </summary>
        public static string Longevity_Short {
            get {
                return ResourceManager.GetString("Longevity_Short", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calcium.
        /// </summary>
        public static string Nutrient_Calcium {
            get {
                return ResourceManager.GetString("Nutrient_Calcium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carbon.
        /// </summary>
        public static string Nutrient_Carbon {
            get {
                return ResourceManager.GetString("Nutrient_Carbon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Magnesium.
        /// </summary>
        public static string Nutrient_Magnesium {
            get {
                return ResourceManager.GetString("Nutrient_Magnesium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manganese.
        /// </summary>
        public static string Nutrient_Manganese {
            get {
                return ResourceManager.GetString("Nutrient_Manganese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nitrogen.
        /// </summary>
        public static string Nutrient_Nitrogen {
            get {
                return ResourceManager.GetString("Nutrient_Nitrogen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phosphorus.
        /// </summary>
        public static string Nutrient_Phosphorus {
            get {
                return ResourceManager.GetString("Nutrient_Phosphorus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Potassium.
        /// </summary>
        public static string Nutrient_Potassium {
            get {
                return ResourceManager.GetString("Nutrient_Potassium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hardwood.
        /// </summary>
        public static string PercentLeafType_Hardwood {
            get {
                return ResourceManager.GetString("PercentLeafType_Hardwood", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Herbaceous.
        /// </summary>
        public static string PercentLeafType_Herbaceous {
            get {
                return ResourceManager.GetString("PercentLeafType_Herbaceous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Palm.
        /// </summary>
        public static string PercentLeafType_Palm {
            get {
                return ResourceManager.GetString("PercentLeafType_Palm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PICEA.
        /// </summary>
        public static string PercentLeafType_Picea {
            get {
                return ResourceManager.GetString("PercentLeafType_Picea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pinus.
        /// </summary>
        public static string PercentLeafType_Pinus {
            get {
                return ResourceManager.GetString("PercentLeafType_Pinus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Carbon Monoxide (CO).
        /// </summary>
        public static string Pollutant_CO {
            get {
                return ResourceManager.GetString("Pollutant_CO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nitrogen Dioxide (NO2).
        /// </summary>
        public static string Pollutant_NO2 {
            get {
                return ResourceManager.GetString("Pollutant_NO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ozone (O3).
        /// </summary>
        public static string Pollutant_O3 {
            get {
                return ResourceManager.GetString("Pollutant_O3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Particulate Matter (PM10).
        /// </summary>
        public static string Pollutant_PM10 {
            get {
                return ResourceManager.GetString("Pollutant_PM10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Particulate Matter (PM10+).
        /// </summary>
        public static string Pollutant_PM10Star {
            get {
                return ResourceManager.GetString("Pollutant_PM10Star", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Particulate Matter (PM2.5).
        /// </summary>
        public static string Pollutant_PM25 {
            get {
                return ResourceManager.GetString("Pollutant_PM25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sulfur Dioxide (SO2).
        /// </summary>
        public static string Pollutant_SO2 {
            get {
                return ResourceManager.GetString("Pollutant_SO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volatile Organic Compounds (VOC).
        /// </summary>
        public static string Pollutant_VOC {
            get {
                return ResourceManager.GetString("Pollutant_VOC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fair.
        /// </summary>
        public static string Quality_Fair {
            get {
                return ResourceManager.GetString("Quality_Fair", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Good.
        /// </summary>
        public static string Quality_Good {
            get {
                return ResourceManager.GetString("Quality_Good", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poor.
        /// </summary>
        public static string Quality_Poor {
            get {
                return ResourceManager.GetString("Quality_Poor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string Species_Code {
            get {
                return ResourceManager.GetString("Species_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common Name.
        /// </summary>
        public static string Species_CommonName {
            get {
                return ResourceManager.GetString("Species_CommonName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scientific Name.
        /// </summary>
        public static string Species_ScientificName {
            get {
                return ResourceManager.GetString("Species_ScientificName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class.
        /// </summary>
        public static string SpeciesRank_Class {
            get {
                return ResourceManager.GetString("SpeciesRank_Class", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subspecific taxon.
        /// </summary>
        public static string SpeciesRank_Cultivar {
            get {
                return ResourceManager.GetString("SpeciesRank_Cultivar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Family.
        /// </summary>
        public static string SpeciesRank_Family {
            get {
                return ResourceManager.GetString("SpeciesRank_Family", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Genus.
        /// </summary>
        public static string SpeciesRank_Genus {
            get {
                return ResourceManager.GetString("SpeciesRank_Genus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        public static string SpeciesRank_Order {
            get {
                return ResourceManager.GetString("SpeciesRank_Order", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Species.
        /// </summary>
        public static string SpeciesRank_Species {
            get {
                return ResourceManager.GetString("SpeciesRank_Species", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subclass.
        /// </summary>
        public static string SpeciesRank_Subclass {
            get {
                return ResourceManager.GetString("SpeciesRank_Subclass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subgenus.
        /// </summary>
        public static string SpeciesRank_Subgenus {
            get {
                return ResourceManager.GetString("SpeciesRank_Subgenus", resourceCulture);
            }
        }
    }
}
