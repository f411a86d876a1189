/*
 * Stores one aircraft variant's settings and works out where its panel config, texture folder and
 * thumbnail lie beneath the aircraft directory. The texture folder and thumbnail paths are
 * computed on first request and cached, so textureName and thumbnailName must be set before either
 * getter or the has-methods run.
 */
using System.Collections.Generic;
using System.IO;

namespace ThumbnailExporterX
{
    /// <summary>
    /// Represents livery, a version of aircraft
    /// </summary>
    class Livery
    {
        public List<string> acdata;
        public DirectoryInfo aircraftdir;
        public string textureName;
        public string panelName;
        public string thumbnailName;
        public string textureDirectory;
        public string thumbFile;

        public Livery(DirectoryInfo aircraftdir)
        {
            this.aircraftdir = aircraftdir;
            acdata = new List<string>();
            // A null name means the setting is absent, so the has-checks return false; an empty
            // name instead selects the unsuffixed folder.
            textureName = null;
            panelName = null;
            thumbnailName = null;
        }

        public bool hasPanel()
        {
            if(panelName == null)
            {
                return false;
            }
            // For example, panelName "" checks aircraft/panel/panel.cfg, while "2" checks
            // aircraft/panel.2/panel.cfg.
            return File.Exists(aircraftdir.FullName + Path.DirectorySeparatorChar + "panel" + (panelName.Length > 0 ? "." + panelName : "") + Path.DirectorySeparatorChar + "panel.cfg");
        }

        public bool hasTextureDirectory()
        {
            if(textureName == null)
            {
                return false;
            }
            return Directory.Exists(getTextureDirectory());
        }

        public bool hasThumbnailFile()
        {
            return File.Exists(getThumbnailFile());
        }

        /// <summary>
        /// Get and cache location of final thumbnail file
        /// </summary>
        public string getThumbnailFile()
        {
            if (thumbFile == null)
            {
                if(thumbnailName != null && thumbnailName.Length > 0)
                {
                    // thumbnailName is taken relative to the aircraft directory, and GetFullPath
                    // collapses any ".." segments.
                    thumbFile = Path.GetFullPath(aircraftdir.FullName + Path.DirectorySeparatorChar + thumbnailName);
                }
                else
                {
                    // With no thumbnail name, thumbnail.jpg in the texture folder is used, even
                    // when textureName is null.
                    thumbFile = getTextureDirectory() + Path.DirectorySeparatorChar + "thumbnail.jpg";
                }
            }
            return thumbFile;
        }

        /// <summary>
        /// Get and cache location of the texture directory
        /// </summary>
        public string getTextureDirectory()
        {
            if(textureDirectory == null)
            {
                // For example, textureName "red" gives aircraft/texture.red, and null or "" gives
                // aircraft/texture.
                textureDirectory = aircraftdir.FullName + Path.DirectorySeparatorChar + "texture";
                if (textureName != null && textureName.Length > 0)
                {
                    textureDirectory += "." + textureName;
                }
            }
            return textureDirectory;
        }
    }
}
