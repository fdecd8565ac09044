/*
 * Holds the data for one loadable scene, with background sprites and default, tr_ and zh_ variants
 * of its display name and description, serializable so Unity's inspector can edit it.
 */
using UnityEngine;

namespace Belranix.SceneLoader
{
    [System.Serializable]
    public class bl_SceneLoaderInfo
    {
        [Header("References")]
        public Sprite[] Backgrounds;
        [Header("Settings")]
        public string SceneName = "Scene Name";
        public string DisplayName = "Display Name";
        public string tr_DisplayName = "Display Name";
        public string zh_DisplayName = "Display Name";
        /// <summary>
        /// TextArea(3, 7) makes the inspector show a multi-line box of 3 to 7 lines.
        /// </summary>
        [TextArea(3, 7)]
        public string Description = string.Empty;
        [TextArea(3, 7)]
        public string tr_Description = string.Empty;
        [TextArea(3, 7)]
        public string zh_Description = string.Empty;
    }
}
