/*
 * Keeps a fixed pool of 100 UI elements created once up front. CreateUIElement fills the slot in
 * next_element, increments num_elements and scans for the next free slot, returning the used slot
 * index or -1. Update updates live elements and rebuilds sorter, and Draw walks sorter, so draw
 * order comes from the most recent Update. The destroy methods only start FadeAndDie on elements.
 */
using UnityEngine;

namespace Ralvelia
{
    public class UIManager
    {
        /// <summary>
        /// Sort keys: lower values are placed earlier in sorter and so drawn earlier.
        /// SortUIElements only places keys below 10000.
        /// </summary>
        public const int SORT_LOW1 = 1000;
        public const int SORT_LOW2 = 1500; 
        public const int SORT_LOW3 = 2000; 

        public const int SORT_MEDIUM1 = 4000;
        public const int SORT_MEDIUM2 = 4500;
        public const int SORT_MEDIUM3 = 5000;
        
        public const int SORT_HIGH1 = 7000;
        public const int SORT_HIGH2 = 7500;
        public const int SORT_HIGH3 = 8000;
        
        public const int MAX_ELEMENTS = 100;
        
        public int num_elements;
        public int next_element;
        /// <summary>
        /// Passed to every element's Create. It is set by Initialize, which should run before
        /// elements are created.
        /// </summary>
        public int index;
        
        public UIElement[] ui_element;
        
        /// <summary>
        /// sorter lists slot indices in draw order. sort_used marks the slots already placed during
        /// a sort pass.
        /// </summary>
        public int[] sorter;
        public bool[] sort_used;
        
        private RGame game;
        
        public UIManager(RGame g)
        {
            game = g;
            
            ui_element = new UIElement[MAX_ELEMENTS];
            
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                ui_element[i] = new UIElement(game);
            }
            
            sorter = new int[MAX_ELEMENTS];
            sort_used = new bool[MAX_ELEMENTS];
        }
        
        public void Initialize(int idx)
        {
            index = idx;
        }
        
        /// <summary>
        /// Selection sort: each pass takes the live, unplaced slot with the smallest sort value.
        /// Because the comparison is strict, equal keys go to the lower slot index. Example: slot 0
        /// with 5000 and slot 3 with 1000 give sorter [3, 0]. If a pass finds no candidate, that
        /// sorter entry keeps its old value.
        /// </summary>
        public void SortUIElements()
        {
            int lowest = -1;
            int lowest_sort = 10000;
        
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                sort_used[i] = false;
            }
        
            for(int i=0;i<num_elements;i++)
            {
                lowest = -1;
                lowest_sort = 10000;
                for(int j=0;j<MAX_ELEMENTS;j++)
                {
                    if(ui_element[j].alive)
                    {
                        if(lowest_sort > ui_element[j].sort)
                        {
                            if(sort_used[j] == false)
                            {
                                lowest_sort = ui_element[j].sort;
                                lowest = j;
                            }
                        }
                    }
                }
                
                if(lowest != -1)
                {
                    sorter[i] = lowest;
                    sort_used[lowest] = true;
                }
            }
        }
    
        /// <summary>
        /// Returns the slot index for later Destroy or lookup calls, or -1 when all slots are
        /// counted as used.
        /// </summary>
        public int CreateUIElement(Vector2 pos, int sort, UIElementType ut)
        {
            if(num_elements < MAX_ELEMENTS)
            {
                ui_element[next_element].Create(pos,next_element,sort,ut,index);
                num_elements++;
                int created = next_element;
                // Runs after the count increases, so a full pool sets next_element to -1.
                FindNextElement();
                return created;
            }
            else
            {
                return -1;
            }
        }
        
        public int CreateUIElement(Vector2 pos, int sort, UIElementType ut, string s1)
        {
            if(num_elements < MAX_ELEMENTS)
            {
                ui_element[next_element].Create(pos,next_element,sort,ut,index,s1);
                num_elements++;
                int created = next_element;
                FindNextElement();
                return created;
            }
            else
            {
                return -1;
            }
        }
        
        public int CreateUIElement(Vector2 pos, int sort, UIElementType ut, string s1, string s2)
        {
            if(num_elements < MAX_ELEMENTS)
            {
                ui_element[next_element].Create(pos,next_element,sort,ut,index,s1,s2);
                num_elements++;
                int created = next_element;
                FindNextElement();
                return created;
            }
            else
            {
                return -1;
            }
        }
        
        public int CreateUIElement(Vector2 pos, int sort, UIElementType ut, 
            string s1, string s2, string s3)
        {
            if(num_elements < MAX_ELEMENTS)
            {
                ui_element[next_element].Create(pos,next_element,sort,ut,index,s1,s2,s3);
                num_elements++;
                int created = next_element;
                FindNextElement();
                return created;
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// Picks the lowest-index slot that is not alive. If the count is below the maximum but no
        /// free slot is found, next_element keeps its old value.
        /// </summary>
        public void FindNextElement()
        {
            if(num_elements < MAX_ELEMENTS)
            {
                for(int i=0;i<MAX_ELEMENTS;i++)
                {
                    if(!ui_element[i].alive)
                    {
                        next_element = i;
                        break;
                    }
                }
            }
            else
            {
                next_element = -1;
            }
        }   
        
        /// <summary>
        /// With all false, only elements flagged menu are updated. The draw order is rebuilt on
        /// every call either way.
        /// </summary>
        public void Update(bool all)
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].alive)
                {
                    if(ui_element[i].menu || all)
                    {
                        ui_element[i].Update();
                    }
                }
            }
            
            SortUIElements();
        }

        public void Draw()
        {   
            for(int i=0;i<num_elements;i++)
            {
                ui_element[sorter[i]].Draw();
            }
        }
        
        /// <summary>
        /// n must lie in 0 to MAX_ELEMENTS - 1. The element fades out rather than being freed at
        /// once.
        /// </summary>
        public void Destroy(int n)
        {
            if(ui_element[n].alive)
            {
                ui_element[n].FadeAndDie();
            }
        }
        
        public void DestroyAll()
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].alive)
                {
                    Destroy(i);
                }
            }
        }
        
        public void DestroyType(UIElementType ut)
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].type == ut
                    && ui_element[i].alive
                    )
                {
                    ui_element[i].FadeAndDie();
                }
            }
        }
        
        /// <summary>
        /// Reads player.player_num on every live element of the given type, so each of them needs a
        /// player set.
        /// </summary>
        public void DestroyTypePlayer(UIElementType ut, int p_num)
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].type == ut
                    && ui_element[i].alive
                    && ui_element[i].player.player_num == p_num
                    )
                {
                    ui_element[i].FadeAndDie();
                }
            }
        }
        
        /// <summary>
        /// Elements already fading do not count here. FirstOfType, by contrast, still returns them.
        /// </summary>
        public bool TypeExists(UIElementType ut)
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].type == ut
                    && ui_element[i].alive
                    && (!ui_element[i].fade_die)
                    )
                {
                    return true;
                }
            }
            
            return false;
        }
        
        public int FirstOfType(UIElementType ut)
        {
            for(int i=0;i<MAX_ELEMENTS;i++)
            {
                if(ui_element[i].type == ut
                    && ui_element[i].alive
                    )
                {
                    return i;
                }
            }
            
            return -1;
        }
    }
}
