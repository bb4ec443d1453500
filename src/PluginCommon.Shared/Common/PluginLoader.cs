/*
 * Finds classes that implement IMediaPlugin in assemblies on disk and registers each one by the
 * guid in its PluginInfoAttribute. Each registration must first pass the enabled check against
 * PASMService, and instances are then created through Activator. Two static tables hold the shared
 * state: guid to record and type to guid. Every load path fills them through
 * LoadMediaPluginToTable, and every create path reads them through CreateMediaPluginByGuid.
 * Assemblies are loaded while the current directory points at the entry assembly's folder. Service
 * lookups try the owning plugin's provider first and then DefaultMediaServiceProvider. The helper
 * classes keep per-object flags as named property values on media items, events, collections and
 * containers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Diagnostics;

namespace Cyrofen.GoldenGate.PluginCommon
{
    /// <summary>
    /// Static registry shared by the whole process. A type counts as registered only when it is in
    /// Type2PluginTable, and its guid then has an entry in PluginInfosTable.
    /// </summary>
    public static class PluginLoader
    {
        #region static variables

        /// <summary>
        /// Fallback provider. LookupMediaServiceProvider returns it when an item has no owning
        /// plugin, no record or no provider on the record, and GetMediaService asks it a second
        /// time when the first provider returns null.
        /// </summary>
        public static IMediaServiceProvider DefaultMediaServiceProvider { get; set; }

        #endregion

        /// <summary>
        /// Keyed by the attribute guid and written only by LoadMediaPluginToTable. The indexer
        /// assignment means a later type with the same guid replaces the earlier record.
        /// </summary>
        private static Dictionary<Guid, PluginTableRecord> PluginInfosTable = new Dictionary<Guid, PluginTableRecord>();
        /// <summary>
        /// Reverse map from plugin class to its guid. Several types may point at one guid, while
        /// the record table keeps only the last of them.
        /// </summary>
        private static Dictionary<Type, Guid> Type2PluginTable = new Dictionary<Type, Guid>();

        #region event handler

        /// <summary>
        /// The handler supplies a record through the ref parameter when a guid is missing from
        /// PluginInfosTable. The supplied record is returned to the caller but is not added to the
        /// table.
        /// </summary>
        public delegate void PluginNotFoundHandler(Guid guid, ref PluginTableRecord OutRecord);

        /// <summary>
        /// Because the parameter is passed by ref, multicast handlers run in order on the same
        /// variable, so the value left by the last handler is the one returned.
        /// </summary>
        public static event PluginNotFoundHandler PluginNotFound;

        #endregion

        #region create plugin by type or generic guid

        /// <summary>
        /// Refuses disabled guids before any lookup. The record may come from the table or from a
        /// PluginNotFound handler. Each call builds a new instance, and the result is null when the
        /// guid is disabled or has no record.
        /// </summary>
        public static IMediaPlugin CreateMediaPluginByGuid(Guid pluginGuid)
        {
            if (QueryPluginEnabledByGuid(pluginGuid) == false)
            {
                Trace.TraceError("CreateMediaPluginByGuid: not found required plug in", TraceCategory.Plugin);

                return null;
            }

            PluginTableRecord record = LookupPluginRecordByGuid(pluginGuid);
            if (record != null)
            {
                Trace.Write("CreateMediaPluginByGuid", TraceCategory.Plugin);

                // Needs a public parameterless constructor. The as cast gives null when the
                // record's type does not implement IMediaPlugin.
                return Activator.CreateInstance(record.PluginType) as IMediaPlugin;
            }

            return null;
        }

        /// <summary>
        /// Registers the type on first use. Types without PluginInfoAttribute make
        /// LoadMediaPluginToTable throw. A disabled type is not added to the table, so the second
        /// check fails and this method throws.
        /// </summary>
        public static IMediaPlugin CreateMediaPluginByType(Type pluginType)
        {
            if (Type2PluginTable.ContainsKey(pluginType) == false)
            {
                LoadMediaPluginToTable(pluginType);
            }

            // Checked again because registration returns false without adding anything when the
            // guid is disabled.
            if (Type2PluginTable.ContainsKey(pluginType))
            {
                return CreateMediaPluginByGuid(Type2PluginTable[pluginType]);
            }
            else
            {
                throw new Exception("plugin class not register plugin guid");
            }
        }

        #endregion

        #region load plugin class to type discovery table

        /// <summary>
        /// GetInterfaces returns the full interface set, including inherited ones, so indirect
        /// implementers match as well.
        /// </summary>
        private static bool IsMediaPluginType(Type t)
        {
            List<Type> interfaceInfos = new List<Type>(t.GetInterfaces());
            return interfaceInfos.Contains(typeof(IMediaPlugin));
        }

        /// <summary>
        /// Returns true when the type is newly or already registered and false when its guid is
        /// disabled. Throws when the attribute is missing or its guid is Guid.Empty. Only the first
        /// attribute declared directly on the type is read, because inherit is false.
        /// </summary>
        public static bool LoadMediaPluginToTable(Type pluginType)
        {
            // The enabled check runs only at first registration, so a type already in the table
            // stays usable after its feature is switched off.
            if (Type2PluginTable.ContainsKey(pluginType))
            {
                System.Diagnostics.Trace.WriteLine("plugin type duplicate registered!: " + pluginType.ToString(),TraceCategory.Plugin);

                return true;
            }

            object[] attrInfos = pluginType.GetCustomAttributes(typeof(PluginInfoAttribute), false);
            if (attrInfos.Length > 0)
            {
                PluginInfoAttribute attr = (PluginInfoAttribute)attrInfos[0];

                Guid pluginGuid = attr.PluginGuid;
                string pluginCategory = attr.PluginCategory;
                // Guid.Empty has to stay free because LookupMediaServiceProvider treats it as an
                // item with no owning plugin.
                if (pluginGuid == Guid.Empty)
                {
                    throw new Exception("per-plugin guid not allow Guid.Empty !");
                }

                // A disabled plugin is left out of both tables, so later creation by type throws
                // and creation by guid returns null.
                if (QueryPluginEnabledByGuid(pluginGuid) == false)
                {
                    // not found or disabled by PASM_CU
                    return false;
                }

                PluginTableRecord newPluginInfo = new PluginTableRecord(pluginCategory, pluginType, pluginGuid);
                // Carries the provider type from the attribute over to the record, which is where
                // LookupMediaServiceProvider later reads MediaServiceProvider.
                newPluginInfo.MediaServiceProviderType = attr.MediaServiceProviderType;

                // Both tables are written together; code that reads one table expects a matching
                // entry in the other.
                PluginInfosTable[pluginGuid] = newPluginInfo;
                Type2PluginTable[pluginType] = pluginGuid;

                return true;
            }

            throw new Exception("non plugin class can't Add to PluginTable!");
        }

        #endregion

        #region ensemable method load and create from various methods
        /// <summary>
        /// enumerate all plugin type inside this path relative to the application base directory
        /// create new list containing all type discovered for use.
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static List<Type> LoadAllPluginsTypeFromPath(string relativePath)
        {
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            // A rooted relativePath makes Path.Combine ignore appPath, so absolute folders also
            // work.
            string pluginsPath = Path.Combine(appPath, relativePath);

            List<Type> allPluginsT = new List<Type>();

            // A missing folder produces an empty list rather than an exception.
            if (Directory.Exists(pluginsPath) == false)
                return allPluginsT;

            // Scans only the top folder. Each file goes through the same load, filter and register
            // steps, and failures are logged rather than thrown.
            string[] dllFiles = Directory.GetFiles(pluginsPath, "*.dll");
            foreach (var f in dllFiles)
            {
                var pluginsT = LoadAllPluginsTypeFromAssembly(f);
                allPluginsT.AddRange(pluginsT);
            }

            return allPluginsT;
        }

        /// <summary>
        /// When no folder contains the file, the empty string from FindFileFromRelativePaths goes
        /// on to the load, which fails and yields an empty list.
        /// </summary>
        public static List<Type> LoadAllPluginsTypeFromAssembly(string assembly, string[] relativePaths)
        {
            string fileModule = FindFileFromRelativePaths(assembly, relativePaths);

            return LoadAllPluginsTypeFromAssembly(fileModule);
        }

        /// <summary>
        /// load mediaplugin assembly from /absolute/file.dll
        /// create new list containing all type discovered for use.
        /// </summary>
        /// <param name="fullPathAssembly"></param>
        /// <returns></returns>
        public static List<Type> LoadAllPluginsTypeFromAssembly(string fullPathAssembly)
        {
            string output = string.Format("LoadAllPluginsTypeFromAssembly() path:{0}", fullPathAssembly);
            System.Diagnostics.Trace.Write(output, TraceCategory.Plugin);

            List<Type> pluginsT = new List<Type>();

            // Called outside the try, but it returns null on failure. The null then makes GetTypes
            // throw inside the try, and the catch below turns that into an empty result.
            Assembly asm = LoadFromWorkingFolder(fullPathAssembly);

            try
            {
                // If GetTypes throws because some type cannot be loaded, no type from this
                // assembly is registered or returned.
                pluginsT = new List<Type>(asm.GetTypes()).FindAll((Type t) => IsMediaPluginType(t));

                foreach (var asmType in pluginsT)
                {
                    try
                    {
                        LoadMediaPluginToTable(asmType);
                    }
                    catch (Exception ex)
                    {
                        // a class without a usable plugin guid is skipped; the others are still registered
                        Trace.WriteLine("failed to register " + asmType + "; msg: " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // pluginsT still holds whatever the filter produced, or the empty list from above,
                // so the method goes on to return.
                Trace.WriteLine("failed to GetTypes() in dll; msg: " + ex.Message);
            }

            // a type disabled by the feature service is not registered and can't be created
            pluginsT.RemoveAll((Type t) => !Type2PluginTable.ContainsKey(t));

            // Contains only plugin types of this assembly that are currently in Type2PluginTable,
            // whether they were registered now or earlier.
            return pluginsT;
        }

        /// <summary>
        /// Unlike GetPluginTypeSpecified, this path registers the class. It returns null when the
        /// class is disabled or cannot be found.
        /// </summary>
        public static Type LoadPluginTypeSpecified(string assembly, string classname, string[] relativePaths)
        {
            return LoadPluginTypeObjectSpecified(assembly, classname, relativePaths);
        }

        /// <summary>
        /// Chooses one of three sources. If EnumerateAll is set and AssemblyName is non-empty, that
        /// assembly is searched for in relativePaths. Otherwise, with EnumerateAll and a non-empty
        /// RelativePath, the folder is scanned. In every other case the single class is loaded. For
        /// example, EnumerateAll true with AssemblyName "" and RelativePath "Plugins" scans the
        /// Plugins folder, and AssemblyName takes priority when both are set.
        /// </summary>
        public static List<PluginTableRecord> LoadPluginInfosFromDesc(LoadPluginDescription pluginDesc, string[] relativePaths )
        {
            List<PluginTableRecord> retPlugins = new List<PluginTableRecord>();

            List<Type> pluginsT = null;


            if (pluginDesc.EnumerateAll && pluginDesc.AssemblyName != null && pluginDesc.AssemblyName != "")
            {
                pluginsT = LoadAllPluginsTypeFromAssembly(
                    pluginDesc.AssemblyName, relativePaths);
            }
            else if (pluginDesc.EnumerateAll && pluginDesc.RelativePath != null && pluginDesc.RelativePath != "")
            {
                pluginsT = LoadAllPluginsTypeFromPath(pluginDesc.RelativePath);
            }
            else
            {
                Type pluginT = LoadPluginTypeSpecified(
                    pluginDesc.AssemblyName, pluginDesc.ClassName
                    , relativePaths
                    );

                pluginsT = new List<Type>();
                // The single-class path returns null when the class is disabled or missing, so the
                // list can stay empty.
                if (pluginT != null)
                    pluginsT.Add(pluginT);
            }

            foreach (var newpluginT in pluginsT)
            {
                // Resolves each type to its record through the guid. With duplicate guids, this
                // yields the record of whichever type registered last.
                if (newpluginT != null && Type2PluginTable.ContainsKey(newpluginT))
                {
                    Guid pluginGuid = Type2PluginTable[newpluginT];

                    PluginTableRecord record = LookupPluginRecordByGuid(pluginGuid);
                    if(record != null)
                        retPlugins.Add(record);
                }
            }

            return retPlugins;
        }
        /// <summary>
        /// load all plugin type from path
        /// create new list containing all MediaPlugin discovered for use.
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static List<IMediaPlugin> LoadAllPluginsFromPath(string relativePath)
        {
            List<Type> pluginsT = LoadAllPluginsTypeFromPath(relativePath);

            return pluginsT.ConvertAll((Type t) => CreateMediaPluginByType(t));
        }

        /// <summary>
        /// load mediaplugin assembly from /absolute/file.dll
        /// create new list containing all MediaPlugin discovered for use.
        /// </summary>
        /// <param name="fullPathAssembly"></param>
        /// <returns></returns>
        public static List<IMediaPlugin> LoadAllPluginsFromAssembly(string fullPathAssembly)
        {
            List<Type> pluginsT = LoadAllPluginsTypeFromAssembly(fullPathAssembly);

            return pluginsT.ConvertAll((Type t) => CreateMediaPluginByType(t));
        }

        /// <summary>
        /// A file not found in relativePaths leads to an empty list, through the same failed-load
        /// path as the type-only overload.
        /// </summary>
        public static List<IMediaPlugin> LoadAllPluginsFromAssembly(string assembly, string[] relativePaths)
        {
            string fileModule = FindFileFromRelativePaths(assembly, relativePaths);

            return LoadAllPluginsFromAssembly(fileModule);
        }

        /// <summary>
        /// Performs no registration. It succeeds only for guids already in the table or supplied by
        /// a PluginNotFound handler.
        /// </summary>
        public static IMediaPlugin LoadPluginByGuid(Guid guid)
        {
            return CreateMediaPluginByGuid(guid);
        }

        /// <summary>
        /// GetPluginTypeSpecified does not register anything, so CreateMediaPluginByType does it
        /// here. A disabled class therefore throws on this path, whereas LoadPluginTypeSpecified
        /// returns null for it.
        /// </summary>
        public static IMediaPlugin LoadPluginSpecified(string assembly, string classname, string[] relativePaths)
        {
            Type tPlugin = GetPluginTypeSpecified(assembly, classname, relativePaths);

            if (tPlugin != null)
            {
                return CreateMediaPluginByType(tPlugin);
            }

            return null;
        }

        #endregion

        #region call single-entry of Assembly and auto setupdllimport working folder

        /// <summary>
        /// loads the assembly while the entry assembly's folder is the current directory,
        /// so that native DllImport dependencies can be found;
        /// this is done by the PreSetWorkingFolder/PostSetWorkingFolder() procedure
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        static public Assembly LoadFromWorkingFolder(string file)
        {
            Trace.WriteLine("LoadFromWorkingFolder() path:" + file, TraceCategory.Plugin);
            Stopwatch stopwatch = Stopwatch.StartNew();

            // Must be paired with PostSetWorkingFolder. Both exit paths below restore the folder,
            // so a failed load does not leave the process in the entry folder.
            PreSetWorkingFolder();

            Assembly asm = null;

            try
            {
                asm = Assembly.LoadFrom(file);
            }
            catch (Exception e)
            {
                Trace.WriteLine("LoadFromWorkingFolder() load failed file:" + file + "; error:" + e.Message, TraceCategory.Plugin);

                // Restores the folder before returning null, which is how callers learn that the
                // load failed.
                PostSetWorkingFolder();

                return null;
            }

            PostSetWorkingFolder();

            stopwatch.Stop();

            // The timing covers the directory switch and the load, and it is logged only on
            // success.
            string output = string.Format("LoadFromWorkingFolder() CostTime:{0} ", stopwatch.Elapsed.TotalSeconds);
            Trace.WriteLine(output, TraceCategory.Plugin);

            return asm;
        }

        /// <summary>
        /// this value is avaible after invoke PreSetWorkingFolder()
        /// 
        /// </summary>
        static public string CacheWorkingFolder { get; private set; }

        /// <summary>
        /// Calls must not nest. A second call overwrites CacheWorkingFolder with the entry folder,
        /// so the outer PostSetWorkingFolder would then restore the entry folder instead of the
        /// original one.
        /// </summary>
        static public void PreSetWorkingFolder()
        {
            #region SetCurrentDirectory current folder of for any directed DLL-Link
            CacheWorkingFolder = Directory.GetCurrentDirectory();

            string modulePath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

            Directory.SetCurrentDirectory(modulePath);
            #endregion
        }
        /// <summary>
        /// Requires an earlier PreSetWorkingFolder. Without it CacheWorkingFolder is null and
        /// SetCurrentDirectory throws.
        /// </summary>
        static public void PostSetWorkingFolder()
        {
            Directory.SetCurrentDirectory(CacheWorkingFolder);
        }
        #endregion

        #region Locate plugin DLL-by-Name from FolderPath 
        /// <summary>
        /// Returns the first existing path in list order, or "" when the list is null or nothing
        /// matches. Callers treat "" as not found. Example: base "C:\App\", paths {"Lib",
        /// "Plugins"} and file "a.dll" gives "C:\App\Lib\a.dll" if it exists, otherwise
        /// "C:\App\Plugins\a.dll".
        /// </summary>
        static public string FindFileFromRelativePaths(string file, string[] relativePaths)
        {

            /** no relativePaths supplied , straight return empty
             **/
            if (relativePaths == null)
            {
                return "";
            }
            /** the relative paths are resolved against the application base directory
             **/
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            // BaseDirectory normally ends with a separator, and GetParent then returns the base
            // directory itself rather than the folder above it.
            DirectoryInfo path = Directory.GetParent(appPath);
            
            string fileModule = "";

            string folderFullPath = "";
            /** found the file from any specified folder 
             * **/
            foreach (string sPath in relativePaths)
            {
                // A rooted entry in relativePaths replaces the base, because Path.Combine discards
                // the first part.
                folderFullPath = Path.Combine(path.FullName, sPath) + Path.DirectorySeparatorChar;

                fileModule = folderFullPath + file;

                if (File.Exists(fileModule))
                {
                    return fileModule;
                }
            }

            return "";
        }
        #endregion

        #region do FindFileByNameFromPath and LoadFileToPluginClass
        /// <summary>
        /// When the name is not found, the raw assembly string is used instead, which allows
        /// absolute paths. The type is only looked up, not registered. Returns null when the load
        /// fails or the class is missing.
        /// </summary>
        static public Type GetPluginTypeSpecified(string assembly, string classname, string[] relativePaths)
        {
            string output = string.Format("GetPluginTypeSpecified() file:{0} classname:{1}", assembly, classname);
            Trace.WriteLine(output, TraceCategory.Plugin);

            string fileModule = FindFileFromRelativePaths(assembly, relativePaths);
            if (fileModule == "")
            {
                fileModule = assembly;
            }
            if (fileModule != "")
            {
                Assembly asm = LoadFromWorkingFolder(fileModule); // Factory object

                if (asm == null)
                    return null;

                // Assembly.GetType needs the namespace-qualified name and returns null when it
                // does not match.
                Type tClass = asm.GetType(classname);
                return tClass;
            }

            return null;
        }

        /// <summary>
        /// load the class from the assembly and register it to the plugin table
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="classname"></param>
        /// <param name="relativePaths"></param>
        static private Type LoadPluginTypeObjectSpecified(string assembly, string classname, string[] relativePaths)
        {
            string fileModule = FindFileFromRelativePaths(assembly, relativePaths);

            if (fileModule == "")
            {
                fileModule = assembly;
            }

            if (fileModule != "")
            {
                Assembly asm = LoadFromWorkingFolder(fileModule); // Factory object

                if (asm != null)
                {
                    Type classType = asm.GetType(classname);

                    if (classType != null)
                    {
                        bool registered = LoadMediaPluginToTable(classType);
                        if(registered)
                            return classType;
                        else
                            return null;
                    }
                }

                // Reached only when the assembly failed to load or the class was not found. The
                // disabled case returns earlier without logging an error.
                string outMsg = string.Format("failed on file:{0} classname:{1}", assembly, classname);
                Trace.TraceError( outMsg);
            }

            return null;
        }
        #endregion
        #region supported for IMediaService 
        /// <summary>
        /// Look up the IMediaServiceProvider from a given IMediaItem
        /// </summary>
        /// <param name="mediaItem">query media item containing OwnerPluginGuid</param>
        /// <returns></returns>
        public static IMediaServiceProvider LookupMediaServiceProvider(IMediaItem mediaItem)
        {
            IMediaServiceProvider provider = null;
            // Guid.Empty marks an item with no owning plugin, which registration guarantees no
            // plugin can have.
            if (mediaItem.OwnerPluginGuid != Guid.Empty)
            {
                PluginTableRecord pluginInfo = LookupPluginRecordByGuid(mediaItem.OwnerPluginGuid);
                if (pluginInfo != null)
                {
                    provider = pluginInfo.MediaServiceProvider;
                }
            }

            // default plugin
            if (provider == null)
            {
                return DefaultMediaServiceProvider;
            }

            return provider;
        }

        /// <summary>
        /// Expects some provider to exist, because a null result from LookupMediaServiceProvider
        /// makes the GetService call throw. When the first provider was the default itself, the
        /// fallback asks the default a second time.
        /// </summary>
        public static object GetMediaService(IMediaItem mediaItem, Type serviceType)
        {
            IMediaServiceProvider provider = LookupMediaServiceProvider(mediaItem);
            object retVal = provider.GetService(mediaItem, serviceType);

            //  if we can't find a specific IMediaServiceProvider, we'll look for one at higher level
            if (retVal == null && PluginLoader.DefaultMediaServiceProvider != null)
            {
                retVal = PluginLoader.DefaultMediaServiceProvider.GetService(mediaItem, serviceType);
            }

            return retVal;
        }
        #endregion


        /// <summary>
        /// query plugin record from PluginRecord
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static PluginTableRecord LookupPluginRecordByGuid(Guid guid)
        {
           // Lets PluginNotFound handlers answer for guids that are not in the table.
           return LookupPluginRecordByGuid(guid , true);
        }

        /// <summary>
        /// lookup rt record by guid
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="IsTriggerNotFound"></param>
        /// <returns></returns>
        public static PluginTableRecord LookupPluginRecordByGuid(Guid guid, bool IsTriggerNotFound)
        {
            if (PluginInfosTable.ContainsKey(guid))
            {
                return PluginInfosTable[guid];
            }

            if (IsTriggerNotFound && PluginNotFound != null)
            {
                PluginTableRecord record = null;
                PluginNotFound(guid, ref record);
                return record;
            }

            return null;
        }


        /// <summary>
        /// get guid
        /// </summary>
        /// <param name="plugin"></param>
        /// <returns></returns>
        public static Guid GetGuid(this IMediaPlugin plugin)
        {
            return LookupPluginGuidByType(plugin.GetType());
        }

        /// <summary>
        /// Lookup gudi by plugin type
        /// </summary>
        /// <param name="pluginType"></param>
        /// <returns></returns>
        public static Guid LookupPluginGuidByType(Type pluginType)
        {
            if (PluginLoader.Type2PluginTable.ContainsKey(pluginType))
            {
                return PluginLoader.Type2PluginTable[pluginType];
            }

            object[] attrInfos = pluginType.GetCustomAttributes(typeof(PluginInfoAttribute), false);
            if (attrInfos.Length > 0)
            {
                PluginInfoAttribute attr = (PluginInfoAttribute)attrInfos[0];

                return attr.PluginGuid;
            }

            throw new Exception("non plugin class can't query PluginType!");
        }

        /// <summary>
        /// register event handle with PluginGuid searched, if not pass filter, then no plugin regsitered
        /// </summary>
        /// <param name="PluginGuid"></param>
        /// <returns></returns>
        internal static bool QueryPluginEnabledByGuid(Guid PluginGuid)
        {
            if (PluginLoader.PASMService != null)
            {
                ePASM_FEATURE_STATUS ePASM_Status;
                // The key is the default hyphenated guid string in upper case, so feature names
                // must be stored in that exact form.
                bool retVal = PluginLoader.PASMService.FindFeatureStatus(PluginGuid.ToString().ToUpper(), out ePASM_Status);

                // The out status is logged even when the lookup did not find the guid.
                Trace.WriteLine("QueryPluginEnabledByGuid() GUID: " + PluginGuid.ToString().ToUpper() + " enabled Status:" + ePASM_Status.ToString(), TraceCategory.Plugin);

                if (retVal)
                {
                    if (ePASM_Status == ePASM_FEATURE_STATUS.ePCU_Enabled
                        || ePASM_Status == ePASM_FEATURE_STATUS.ePCU_NotApplicable
                        )
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }


        /// <summary>
        /// feature status service used to check whether a plugin is enabled
        /// </summary>
        public static IPASMService PASMService{get;set;}
    }

    #region Media Specified Extension Helper

    /// <summary>
    /// Two ways to reach services. GetMediaServiceCapability and GetMediaService use the item's own
    /// MediaServiceProvider, not the plugin records PluginLoader uses.
    /// </summary>
    public static class MediaItemServiceHelper
    {
        /// <summary>
        /// Public and mutable. GetMediaServiceCapability probes every entry, so adding a mapping
        /// adds a capability for project items.
        /// </summary>
        public static Dictionary<MediaServiceCap, Type> MediaServiceCapMappings;

        static MediaItemServiceHelper()
        {
            MediaServiceCapMappings = new Dictionary<MediaServiceCap, Type>();
            MediaServiceCapMappings[MediaServiceCap.PhotoService] = typeof(IPhotoService);
            MediaServiceCapMappings[MediaServiceCap.VideoService] = typeof(IVideoService);
            MediaServiceCapMappings[MediaServiceCap.AudioService] = typeof(IAudioService);
            MediaServiceCapMappings[MediaServiceCap.PrintableService] = typeof(IPrintableService);
            MediaServiceCapMappings[MediaServiceCap.FileExportService] = typeof(IFileExportService);
        }

        /// <summary>
        /// Get the MediaServiceCap of this IMediaItem based on its MediaType and MediaService
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static MediaServiceCap GetMediaServiceCapability(this IMediaItem item)
        {
            // Fixed mapping for images, video or virtual items, and audio. For projects, the
            // result is the OR of every mapped capability whose service the item's provider
            // returns. For example, a project that returns IVideoService and IFileExportService
            // yields VideoService | FileExportService. Any other type gives Empty.
            if (item.MediaType == MediaType.EMT_Image)
            {
                return MediaServiceCap.PhotoService;
            }
            else if (item.MediaType == MediaType.EMT_Video || item.MediaType == MediaType.EMT_Virtual)
            {
                return MediaServiceCap.VideoService;
            }
            else if (item.MediaType == MediaType.EMT_Audio)
            {
                return MediaServiceCap.AudioService;
            }
            else if (item.MediaType == MediaType.EMT_Project)
            {
                MediaServiceCap mediaServiceCap = MediaServiceCap.Empty;
                foreach (KeyValuePair<MediaServiceCap, Type> mapping in MediaItemServiceHelper.MediaServiceCapMappings)
                {
                    if (MediaItemServiceHelper.GetMediaService(item, mapping.Value) != null)
                    {
                        mediaServiceCap |= mapping.Key;
                    }
                }
                return mediaServiceCap;
            }

            return MediaServiceCap.Empty;
        }

        /// <summary>
        /// Get a IMediaService from a given IMediaItem
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mediaService"></param>
        /// <returns></returns>
        public static object GetMediaService(this IMediaItem item, Type mediaService)
        {
            System.IServiceProvider serviceProvider = item.MediaServiceProvider;
            if (serviceProvider != null)
            {
                return serviceProvider.GetService(mediaService);
            }
            return null;
        }

        /// <summary>
        /// lookup by MediaServiceCap is not supported; always returns null
        /// </summary>
        /// <param name="item"></param>
        /// <param name="serviceCap"></param>
        /// <returns></returns>
        public static object GetMediaService(this IMediaItem item, MediaServiceCap serviceCap)
        {
            return null;
        }

        /// <summary>
        /// get IMediaService PhotoServie ImageSource
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static System.Windows.Media.ImageSource GetPhotoSource(this IMediaItem item)
        {
            IPhotoService mediaService = item.GetMediaService(typeof(IPhotoService)) as IPhotoService;
            if (mediaService != null)
            {
                return mediaService.ImageSource;
            }
            return null;
        }

        /// <summary>
        /// get IMediasService PreviewPlaybackControl
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static IPreviewPlaybackControl GetPlaybackControl(this IMediaItem item)
        {
            IPreviewControlCreator mediaService = item.GetMediaService(typeof(IPreviewControlCreator)) as IPreviewControlCreator;
            if (mediaService != null)
            {
                return mediaService.CreatePreviewControl(item);
            }
            return null;
        }
    }
    #endregion

    #region MediaItem Extension
    /// <summary>
    /// Stores per-item state as named values in the item's property bag, and keeps a process-wide
    /// list of items marked as playing.
    /// </summary>
    public static class MediaItemHelper
    {
        public static readonly string ThumbnailRequestKey = "ThumbnailRequestKey";

        /// <summary>
        /// Changed only by SetIsPlaying and ClearAllPlayingItems. PlayingItems exposes this same
        /// list, so any edit made through it bypasses the IsPlaying property.
        /// </summary>
        static List<IMediaItem> _playingItems = new List<IMediaItem>();
        public static List<IMediaItem> PlayingItems
        {
            get
            {
                return _playingItems;
            }
        }

        /// <summary>
        /// -1 is the MediaId value that marks an item not stored in the database.
        /// </summary>
        public static bool IsInDatabase(this IMediaItem item)
        {
            return (item.MediaId != -1);
        }

        internal const string const_string_PropertyIsPlaying = "IsPlaying";

        /// <summary>
        /// A null item or an unset property reads as false. Any other stored value must be a bool,
        /// or the unboxing cast throws.
        /// </summary>
        public static bool IsPlaying(this IMediaItem mi)
        {
            if (mi == null)
            {
                return false;
            }

            object propValue = null;
            mi.GetPropertyValue(MediaItemHelper.const_string_PropertyIsPlaying, out propValue);
            if (propValue == null)
            {
                return false;
            }

            return (bool)propValue;
        }

        /// <summary>
        /// Keeps the property and _playingItems in step. The Contains checks stop duplicates and
        /// skip removing items that are not listed.
        /// </summary>
        public static void SetIsPlaying(IMediaItem mi, bool b)
        {
            if (mi != null)
            {
                mi.SetPropertyValue(MediaItemHelper.const_string_PropertyIsPlaying, b);
                if (b && !MediaItemHelper._playingItems.Contains(mi))
                {
                    MediaItemHelper._playingItems.Add(mi);
                }
                else if (!b && MediaItemHelper._playingItems.Contains(mi))
                {
                    MediaItemHelper._playingItems.Remove(mi);
                }
            }
        }

        /// <summary>
        /// Sets the property directly instead of calling SetIsPlaying, because removing items while
        /// iterating the list would throw. Clearing at the end empties it in one step.
        /// </summary>
        public static void ClearAllPlayingItems()
        {
            foreach (IMediaItem mediaItem in MediaItemHelper._playingItems)
            {
                mediaItem.SetPropertyValue(MediaItemHelper.const_string_PropertyIsPlaying, false);
            }
            MediaItemHelper._playingItems.Clear();
        }

        internal const string const_string_PropertyAtWorkSpaceTray = "AtWorkSpaceTray";

        /// <summary>
        /// A null item or an unset property reads as false, like the other flag getters.
        /// </summary>
        public static bool AtWorkSpaceTray(IMediaItem mi)
        {
            if (mi == null)
            {
                return false;
            }

            object propValue = null;
            mi.GetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, out propValue);
            if (propValue == null)
            {
                return false;
            }

            return (bool)propValue;
        }

        /// <summary>
        /// Has no null check, unlike the getter, so a null item throws.
        /// </summary>
        public static void SetAtWorkSpaceTray(IMediaItem mi, bool b)
        {
            mi.SetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, b);
        }

        /// <summary>
        /// Shared by GetRotateIndex, SetRotateIndex and AddRotateAngle. Stored values are
        /// UIRotateState.
        /// </summary>
        internal const string const_string_PropertyRotate = "Rotation";

        /// <summary>
        /// An unset rotation reads as UI_None.
        /// </summary>
        public static UIRotateState GetRotateIndex(this IMediaItem mi)
        {
            object propValue = null;
            mi.GetPropertyValue(MediaItemHelper.const_string_PropertyRotate, out propValue);
            if (propValue == null)
            {
                return UIRotateState.UI_None;
            }

            return (UIRotateState)(propValue);
        }

        /// <summary>
        /// Compares height over width with 0.75. For example, 1440x1080 gives 1080/1440 = 0.75,
        /// which is 4x3, while 1920x1080 gives 0.5625, which is 16x9. Portrait ratios above 0.75
        /// are also 4x3, as is missing or zero-sized metadata.
        /// </summary>
        public static VIDEO_ASPECT_RATIO GetVideoRatio(this IMediaItem mi)
        {
            if (mi.VideoMetaData != null && mi.VideoMetaData.VideoInfo != null
                && mi.VideoMetaData.VideoInfo.PictAspectRatioX > 0
                && mi.VideoMetaData.VideoInfo.PictAspectRatioY > 0)
            {
                double fRatio = (double)mi.VideoMetaData.VideoInfo.PictAspectRatioY / mi.VideoMetaData.VideoInfo.PictAspectRatioX;

                if (fRatio >= 0.75)
                {
                    return VIDEO_ASPECT_RATIO.RATIO_4x3;
                }

                return VIDEO_ASPECT_RATIO.RATIO_16x9;
            }

            return VIDEO_ASPECT_RATIO.RATIO_4x3;
        }

        public static void SetRotateIndex(this IMediaItem mi, UIRotateState state)
        {
            mi.SetPropertyValue(MediaItemHelper.const_string_PropertyRotate, state);
        }

        /// <summary>
        /// Adds the integer values and wraps them modulo 4. For example, current 3 plus add 2 gives
        /// 5 % 4 = 1. A negative sum stays negative, because C# % keeps the dividend's sign.
        /// </summary>
        public static void AddRotateAngle(this IMediaItem mi, RotateState addState)
        {
            UIRotateState currentRotateState = MediaItemHelper.GetRotateIndex(mi);

            int rotateState = ((int)currentRotateState + (int)addState) % 4;
            currentRotateState = (UIRotateState)rotateState;

            mi.SetPropertyValue(MediaItemHelper.const_string_PropertyRotate, currentRotateState);
        }

        internal const string const_string_PropertyRotateTaskInQueue = "RotateTaskInQueue";

        public static void SetRotateTaskInQueue(this IMediaItem mi, bool isInQueue)
        {
            mi.SetPropertyValue(MediaItemHelper.const_string_PropertyRotateTaskInQueue, isInQueue);
        }

        /// <summary>
        /// Uses an is-bool check, so an unset or non-bool value reads as false instead of throwing.
        /// </summary>
        public static bool GetRotateTaskInQueue(this IMediaItem mi)
        {
            object inQueue;
            mi.GetPropertyValue(MediaItemHelper.const_string_PropertyRotateTaskInQueue, out inQueue);

            if (inQueue is bool)
            {
                return (bool)(inQueue);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Excludes four file types, files that do not exist at Uri, and read-only files.
        /// File.Exists also returns false for a null or invalid path, so no exception is raised
        /// before GetAttributes.
        /// </summary>
        public static bool IsSupportedRotate(IMediaItem mi)
        {
            if (mi == null)
            {
                return false;
            }

            if (mi.FileType == FileType.MLE_MIO_FF_RAW || mi.FileType == FileType.MLE_MIO_FF_PSP 
                || mi.FileType == FileType.MLE_MIO_FF_UFO || mi.FileType == FileType.MLE_MIO_FF_UFP)
            {
                return false;
            }

            if (!File.Exists(mi.Uri))
            {
                return false;
            }

            FileAttributes attr = File.GetAttributes(mi.Uri);

            if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                return false;
            }

            return true;
        }
    }

    #endregion

    #region MediaEvent extension

    /// <summary>
    /// Uses the same AtWorkSpaceTray property key as MediaItemHelper, so the flag has one name
    /// across items, events, collections and containers.
    /// </summary>
    public static class MediaEventHelper
    {

        public static bool AtWorkSpaceTray(IMediaEvent ev)
        {
            if (ev == null)
            {
                return false;
            }

            object propValue = null;
            ev.GetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, out propValue);
            if (propValue == null)
            {
                return false;
            }

            return (bool)propValue;
        }

        public static void SetAtWorkSpaceTray(IMediaEvent ev, bool b)
        {
            ev.SetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, b);
        }
    }

    #endregion

    #region MediaCollection Extension

    public static class MediaCollectionHelper
    {
        public static bool AtWorkSpaceTray(IMediaCollection coll)
        {
            if (coll == null)
            {
                return false;
            }

            object propValue = null;
            coll.GetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, out propValue);
            if (propValue == null)
            {
                return false;
            }

            return (bool)propValue;
        }

        public static void SetAtWorkSpaceTray(IMediaCollection coll, bool b)
        {
            coll.SetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, b);
        }

        internal const string const_string_PropertyAtWorkSpaceCount = "AtWorkSpaceCount";

        /// <summary>
        /// A null collection or an unset count reads as 0. Any stored value must be an int.
        /// </summary>
        public static int GetAtWorkSpaceCount(IMediaCollection coll)
        {
            if (coll == null)
            {
                return 0;
            }

            object propValue = null;
            coll.GetPropertyValue(MediaCollectionHelper.const_string_PropertyAtWorkSpaceCount, out propValue);
            if (propValue == null)
            {
                return 0;
            }

            return (int)propValue;
        }

        /// <summary>
        /// Keeps the tray flag in step with the count. For example, 3 sets AtWorkSpaceTray to true,
        /// and 0 or a negative count sets it to false.
        /// </summary>
        public static void SetAtWorkSpaceCount(IMediaCollection coll, int count)
        {
            coll.SetPropertyValue(MediaCollectionHelper.const_string_PropertyAtWorkSpaceCount, count);
            if (count > 0)
            {
                MediaCollectionHelper.SetAtWorkSpaceTray(coll, true);
            }
            else
            {
                MediaCollectionHelper.SetAtWorkSpaceTray(coll, false);
            }
        }
    }
    #endregion

    #region MediaContainer extension

    /// <summary>
    /// Same tray flag, using the shared key, applied to IMediaContainer. The setter has no null
    /// check.
    /// </summary>
    public static class MediaContainerHelper
    {
        public static bool AtWorkSpaceTray(IMediaContainer mc)
        {
            if (mc == null)
            {
                return false;
            }

            object propValue = null;
            mc.GetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, out propValue);
            if (propValue == null)
            {
                return false;
            }

            return (bool)propValue;
        }

        public static void SetAtWorkSpaceTray(IMediaContainer mc, bool b)
        {
            mc.SetPropertyValue(MediaItemHelper.const_string_PropertyAtWorkSpaceTray, b);
        }
    }
    #endregion
}
