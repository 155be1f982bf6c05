/*
 * Static table of icon entries keyed by string. In each entry the key, name and icon hold the same
 * text, so a lookup by icon string returns an item that names itself. The table is built once,
 * when the Icon type is first used.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mass.StaticData.Icon
{
    public class Icon
    {
        /// <summary>
        /// Data is a public, non-readonly static field, so code can add or replace entries at
        /// runtime and all readers see the change. The indexer throws KeyNotFoundException for an
        /// absent key, while TryGetValue returns false. A duplicate key in this initializer would
        /// make Add throw when the type initializes.
        /// </summary>
        public static Dictionary<string, IconItem> Data = new Dictionary<string, IconItem>
        {
            { "img_touxiang1", new IconItem{
                name = "img_touxiang1",
                icon ="img_touxiang1",
            }
            },
            { "img_touxiang2", new IconItem{
                name = "img_touxiang2",
                icon ="img_touxiang2",
            }
            },
            { "img_touxiang3", new IconItem{
                name = "img_touxiang3",
                icon ="img_touxiang3",
            }
            },
            { "img_touxiang4", new IconItem{
                name = "img_touxiang4",
                icon ="img_touxiang4",
            }
            },
            { "img_touxiang5", new IconItem{
                name = "img_touxiang5",
                icon ="img_touxiang5",
            }
            },
            { "img_touxiang6", new IconItem{
                name = "img_touxiang6",
                icon ="img_touxiang6",
            }
            },
            { "img_touxiang7", new IconItem{
                name = "img_touxiang7",
                icon ="img_touxiang7",
            }
            },
            { "img_touxiang8", new IconItem{
                name = "img_touxiang8",
                icon ="img_touxiang8",
            }
            },
            { "img_touxiang9", new IconItem{
                name = "img_touxiang9",
                icon ="img_touxiang9",
            }
            },
            { "img_touxiang10", new IconItem{
                name = "img_touxiang10",
                icon ="img_touxiang10",
            }

            },
        };
    }
}
