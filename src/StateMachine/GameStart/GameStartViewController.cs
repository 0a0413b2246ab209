/*
 * Draws and drives the play screen. It lays out belt slots, spawns belt objects, swaps the alien
 * and its speech bubble, runs the anger and success sequences, and turns short clicks into pick
 * events for the controller. At the end of a round it shows the tallies. When logged in to
 * PlayFab, it posts the score once a display name is saved, then fetches and lists up to 100
 * leaderboard entries. Coroutines set the angry, animating and ended flags, which block clicks
 * while a sequence runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GG.Framework.MVC;
using GARTADOR.Game.Data;
using GARTADOR.Game.StateMachine.GameStart.Events;
using GARTADOR.Game.StateMachine.Init;
using GARTADOR.Game.Visual;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace GARTADOR.Game.StateMachine.GameStart
{
    public class GameStartViewController : ViewController<GameStartState>
    {
        /// <summary>
        /// Belt positions in the belt's local space, each paired with the Item placed there or null
        /// when free. Under Unity's rules a destroyed Item compares equal to null, so destroying
        /// its object frees the slot.
        /// </summary>
        private List<(Vector2, Item)> slots = new List<(Vector2, Item)>();
        public SpeechBubble buble;

        public Transform belt;
        
        public Animator alienAnimator;

        public GameObject itembeam;

        /// <summary>
        /// Icons flickered in the bubble slots while the alien is angry.
        /// </summary>
        public Sprite[] angerIcons;

        public Slider timeBar;

        public Animator timerAnimator;

        public Text score;

        public GameObject setName;
        public InputField nameField;


        public GameObject led;

        public RectTransform leaderboardview;

        public GameObject entry;

        public GameObject dictionaryView;

        /// <summary>
        /// While true, Update only adds to the time spent in the translator and ignores clicks.
        /// </summary>
        private bool dictionaryOpen;

        /// <summary>
        /// Time.time of the last press, used with mouseDownPosition to tell a click from a drag.
        /// </summary>
        private float mouseDown;

        private Vector2 mouseDownPosition;

        public Transform alien;

        public AudioSource alienT;
        public AudioSource itemT;

        public Text correct;
        public Text wrong;
        public Text dictionary;

        public Text Score;

        /// <summary>
        /// Name entry panel, shown when logged in without a saved name. The other holder shows once
        /// a name exists or when not logged in.
        /// </summary>
        public GameObject nameFieldHolder;
        public GameObject noNameFieldHolder;

        public BoxCollider2D bubble;

        /// <summary>
        /// Shows or hides the translator panel; the time spent there is counted in Update.
        /// </summary>
        public void Dictionary(bool open)
        {
            dictionaryOpen = open;
            dictionaryView.SetActive(open);
        }

        /// <summary>
        /// Replaces the alien model under the alien transform with the item's alien prefab and
        /// takes its animator, since later triggers must reach the new instance. The bubble shows
        /// the item's first three category icons, so each definition needs at least three
        /// categories. The clip is always set, but the bubble is shown and played here only when
        /// firstPlay is set; otherwise WaitForAlien shows and plays it.
        /// </summary>
        public void SetAlienItem(ObjectDefinition item, bool firstPlay)
        {
            if (last != null)
            {
                Destroy(last);
            }
            last= Instantiate(item.alien.Asset.Prefab,alien);
            alienAnimator = last.GetComponent<Animator>();
            last.name = "Visual";
            buble.One.sprite = item.Categories[0].Asset.Icon;
            buble.Two.sprite = item.Categories[1].Asset.Icon;
            buble.Tree.sprite = item.Categories[2].Asset.Icon;
            buble.source.clip = item.Sound;
            if (firstPlay)
            {
                buble.gameObject.SetActive(true);
                buble.source.Play();
            }
        }

        /// <summary>
        /// Puts the object in the first free slot and spawns a beam 3 units above the slot position
        /// and 1 unit back on z, which is destroyed after two seconds.
        /// </summary>
        public void AddToBelt(ObjectDefinition item)
        {
            itemT.Play();
            var idx = slots.FindIndex(e => e.Item2 == null);
            
            
            var beam = Instantiate(itembeam);
            beam.transform.position = (Vector3)(slots[idx].Item1 + Vector2.up * 3) + Vector3.back;
            var obj = Instantiate(item.Prefab, belt);
            obj.transform.localPosition = slots[idx].Item1;
            // The list indexer returns a copy of the tuple, so the changed copy must be written
            // back to slots[idx].
            var tmp = slots[idx];
            tmp.Item2 = obj.AddComponent<Item>();
            tmp.Item2.item = item;
            tmp.Item2.collider = obj.GetComponentInChildren<BoxCollider2D>();
            slots[idx] = tmp;
            StartCoroutine(RemoveBeam(beam));
        }

        /// <summary>
        /// The alien model currently spawned, destroyed when the next alien replaces it.
        /// </summary>
        private GameObject last;
        /// <summary>
        /// True while an anger clip plays; clicks are ignored meanwhile.
        /// </summary>
        bool angry;

        bool ended;

        /// <summary>
        /// True through the success sequence, so no second pick lands before the next alien
        /// arrives.
        /// </summary>
        private bool animating;

        /// <summary>
        /// Sets ended to block clicks, then runs the closing sequence.
        /// </summary>
        public void EndGame()
        {
            ended = true;
            StartCoroutine(EndAnimation());
        }

        /// <summary>
        /// Times the ending: the timer end animation, anger half a second in, the alien beaming out
        /// two seconds later, then the tallies after 1.5 more seconds. The branch decides how the
        /// score is sent. Logged in with a saved name posts it at once, logged in without one asks
        /// for a name first, and not logged in shows only the no-name panel without posting.
        /// </summary>
        IEnumerator EndAnimation()
        {
            timerAnimator.SetTrigger("End");
            yield return new WaitForSeconds(0.5f);
            ShowAnger();
            yield return new WaitForSeconds(2);
            buble.gameObject.SetActive(false);
            alienAnimator.SetTrigger("BeamOut");
            yield return new WaitForSeconds(1.5f);
            correct.text = "Correct items returned: " + State.correct;
            wrong.text = "Aliens angry: " + State.wrongs;
            dictionary.text = "Time spent in translator: " + State.timeSpentInDictionary;
            Score.text = "OVERALL SCORE: " + State.score;
            setName.SetActive(true);
            if (PlayFabClientAPI.IsClientLoggedIn())
            {
                if (PlayerPrefs.HasKey("name"))
                {
                    noNameFieldHolder.SetActive(true);
                    UpdateStats();
                }
                else
                {
                    nameFieldHolder.SetActive(true);
                }
            }
            else
            {
                noNameFieldHolder.SetActive(true);
            }
        }

        /// <summary>
        /// An empty name only tints the field red. Otherwise it is saved under the "name" key and
        /// sent as the PlayFab display name, and success on that call posts the score.
        /// </summary>
        public void SetName()
        {
            if (string.IsNullOrEmpty(nameField.text))
            {
                nameField.image.color = Color.red;
            }
            else
            {
                noNameFieldHolder.SetActive(true);
                nameFieldHolder.SetActive(false);
                PlayerPrefs.SetString("name", nameField.text);
                UpdateDisplayName();
            }
        }
        
        private void UpdateDisplayName()
        {
            PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest()
            {
                DisplayName = PlayerPrefs.GetString("name"),
            }, NameUpdateDone, UpdateNameFailed);
        }
        
        private void UpdateNameFailed(PlayFabError obj)
        {
            Debug.Log(obj.GenerateErrorReport());
        }
        
        private void NameUpdateDone(UpdateUserTitleDisplayNameResult obj)
        {
            Debug.Log("nameUpdated");
            UpdateStats();
        }
        
        /// <summary>
        /// Posts the round score as the "score" statistic. Success triggers the leaderboard fetch;
        /// failure is only logged.
        /// </summary>
        private void UpdateStats()
        {
            PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest()
            {
                Statistics = new List<StatisticUpdate>()
                {
                    new StatisticUpdate()
                    {
                        StatisticName = "score",
                        Value = State.score
                    }
                }
            },StatisticsUpdated, StatisticsFailed);
        }

        private void StatisticsFailed(PlayFabError obj)
        {
            Debug.Log(obj.GenerateErrorReport());
        }

        /// <summary>
        /// Requests the first 100 entries of the score leaderboard, starting at position 0.
        /// </summary>
        private void StatisticsUpdated(UpdatePlayerStatisticsResult obj)
        {
            PlayFabClientAPI.GetLeaderboard(new GetLeaderboardRequest()
            {
                StartPosition = 0,
                StatisticName = "score",
                MaxResultsCount = 100
            }, OnGetLeaderboard, OnLeaderboardFail);
        }

        /// <summary>
        /// Loads build index 2, the same index the home screen loads to start a game, so the round
        /// starts over.
        /// </summary>
        public void Reload()
        {
            SceneManager.LoadScene(2);
        }
        
        public void Quit()
        {
            Application.Quit();
        }

        private void OnLeaderboardFail(PlayFabError obj)
        {
            Debug.LogError(obj.GenerateErrorReport());
        }

        /// <summary>
        /// Builds rows of name, score and an is-me flag. The player's row uses the locally saved
        /// name and the larger of this round's score and the board value, so a stored 80 with a
        /// round of 120 shows 120. If the player is absent, a row is appended. Rows are sorted by
        /// score, highest first, and each becomes an entry under the view, with the player's row
        /// tinted green.
        /// </summary>
        private void OnGetLeaderboard(GetLeaderboardResult obj)
        {
            var list = new List<(string,int, bool)>();
            var meHere = false;
            foreach (var l in obj.Leaderboard)
            {
                if (l.PlayFabId == InitStateController.MyID)
                {
                    list.Add((PlayerPrefs.GetString("name"),Math.Max(State.score, l.StatValue),true));
                    meHere = true;
                }
                else
                {
                    list.Add((l.DisplayName, l.StatValue,false));
                }
                
            }
            if (!meHere)
            {
                list.Add((PlayerPrefs.GetString("name"),State.score,true));
            }
            list = list.OrderByDescending(e => e.Item2).ToList();
            foreach (var o in list)
            {
                var _obj = Instantiate(entry, leaderboardview);
                if (o.Item3)
                {
                    _obj.GetComponentInChildren<Image>().color = Color.green;
                }

                _obj.GetComponentInChildren<Text>().text = o.Item1 + ": " + o.Item2;
            }

            led.SetActive(true);
            // The top offset is the board's entry count times one entry's height, so 10 entries of
            // height 30 give 300.
            leaderboardview.offsetMax = new Vector2(leaderboardview.offsetMax.x, obj.Leaderboard.Count * entry.GetComponent<RectTransform>().sizeDelta.y);
        }

        /// <summary>
        /// Takes the fraction of time left, 1 at the start of a round.
        /// </summary>
        public void SetTime(float time)
        {
            timeBar.value = time;
        }

        /// <summary>
        /// Plays a random wrong clip for the current item and, for that clip's length, flickers
        /// anger icons in all three bubble slots. AngerEnd is given the clip loaded before the
        /// swap, so it can restore and replay it; that clip must be captured before
        /// buble.source.clip is replaced.
        /// </summary>
        public void ShowAnger()
        {
            // Each definition needs at least one wrong clip; its length sets how long the flicker
            // and the click block last.
            var sound = State.currentItem.wrongs[Random.Range(0, State.currentItem.wrongs.Length)];
            alienAnimator.SetTrigger("Anger");
            StartCoroutine(Anger(buble.One, sound.length));
            StartCoroutine(Anger(buble.Two, sound.length));
            StartCoroutine(Anger(buble.Tree, sound.length));
            StartCoroutine(AngerEnd(sound.length, buble.source.clip));
            buble.source.clip = sound;
            buble.source.Play();
        }

        /// <summary>
        /// Swaps the slot to a random anger icon at once, and again at each random 0.2 to 0.5
        /// second mark until the time is used, then restores the original icon. For example, draws
        /// of 0.3 and then 0.4 give swaps after 0.3 and 0.7 seconds.
        /// </summary>
        IEnumerator Anger(SpriteRenderer slot, float time)
        {
            var original = slot.sprite;
            var current = 0f;
            slot.sprite = angerIcons[Random.Range(0, angerIcons.Length)];
            var randTime = Random.Range(0.2f, 0.5f);
            while (current < time)
            {
                yield return new WaitForEndOfFrame();
                current += Time.deltaTime;
                if (current > randTime)
                {
                    slot.sprite = angerIcons[Random.Range(0, angerIcons.Length)];
                    randTime += Random.Range(0.2f, 0.5f);
                }
            }
            slot.sprite = original;
        }

        /// <summary>
        /// Keeps angry true, blocking clicks, for the clip's length, then restores and replays the
        /// previous clip.
        /// </summary>
        IEnumerator AngerEnd(float time, AudioClip clip)
        {
            angry = true;
            yield return new WaitForSeconds(time);
            buble.source.clip = clip;
            buble.source.Play();
            angry = false;
        }

        public void RemoveItemFromBelt(GameObject item)
        {
            Destroy(item);
        }

        IEnumerator RemoveBeam(GameObject beam)
        {
            yield return new WaitForSeconds(2);
            Destroy(beam);
        }

        public void VanishAlien()
        {
            StartCoroutine(WaitForAlien());
        }

        /// <summary>
        /// Runs the success sequence with clicks blocked. It plays the item's correct clip and
        /// waits its length, then hides the bubble and beams the alien out. After two seconds it
        /// emits RequestNewItem so the controller chooses the next item, triggers BeamIn, and after
        /// one more second shows the bubble and plays its clip.
        /// </summary>
        IEnumerator WaitForAlien()
        {
            animating = true;
            buble.source.clip = State.currentItem.corect;
            buble.source.Play();
            yield return new WaitForSeconds(buble.source.clip.length);
            buble.gameObject.SetActive(false);
            alienAnimator.SetTrigger("BeamOut");
            alienT.Play();
            yield return new WaitForSeconds(2);
            MVCBase.EmitEvent(new RequestNewItem());
            alienAnimator.SetTrigger("BeamIn");
            alienT.Play();
            yield return new WaitForSeconds(1);
            buble.gameObject.SetActive(true);
            buble.source.Play();
            animating = false;
        }

        /// <summary>
        /// Builds 101 slots at y -4.16: one at x 0, then alternating left and right 2.5 units
        /// apart. The order is 0, -2.5, 2.5, -5, 5 and so on, so the middle fills first.
        /// </summary>
        protected override void OnInit()
        {
            var x = -2.5f;
            var y = 2.5f;
            bool left = true;
            slots.Add((new Vector2(0, -4.16f), null));
            for (int i = 0; i < 100; i++)
            {
                if (left)
                {
                    slots.Add((new Vector2(x, -4.16f), null));
                    x-= 2.5f;
                }
                else
                {
                    slots.Add((new Vector2(y, -4.16f), null));
                    y+= 2.5f;
                }

                left = !left;
            }
        }

        /// <summary>
        /// Clears the click-blocking flags for a new round and reapplies the saved mute setting.
        /// </summary>
        protected override void OnIn()
        {
            angry = false;
            ended = false;
            dictionaryOpen = false;
            animating = false;
            Mute(PlayerPrefs.GetInt("mute") == 1);
        }

        void Update()
        {
            if (dictionaryOpen)
            {
                State.timeSpentInDictionary += Time.deltaTime;
                return;
            }
            // The Vector2 conversion drops z, so the click distance and overlap tests work in the
            // xy plane.
            Vector2 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Input.GetMouseButtonDown(0))
            {
                mouseDown = Time.time;
                mouseDownPosition = worldPos;
            }
            // A click is a press and release in about the same place and time; anything else drags the belt.
            if (!Input.GetMouseButtonUp(0) || angry || animating || ended || Time.time - mouseDown > 0.5f || Vector2.Distance(mouseDownPosition, worldPos) > 0.2f)
            {
                return;
            }
            // The bubble is tested first, so a click on it replays the sound and never also picks
            // an object behind it.
            if (bubble.OverlapPoint(worldPos))
            {
                buble.source.Play();
                return;
            }
            // Takes the first occupied slot, in slot order, whose collider contains the point.
            // Scoring is left to the controller through the event.
            var picked = slots.Select(e => e.Item2).FirstOrDefault(e => e != null && e.collider.OverlapPoint(worldPos));
            if (picked != null)
            {
                MVCBase.EmitEvent(new PickEvent { item = picked.item, visual = picked.gameObject });
            }
        }

        public GameObject[] muted;
        public GameObject[] unmuted;
        /// <summary>
        /// Saves the choice as 1 or 0 under "mute", the key both screens read on setup, and shows
        /// the matching set of objects.
        /// </summary>
        public void Mute(bool on)
        {
            PlayerPrefs.SetInt("mute", on ? 1: 0);
            foreach(var m in unmuted)
            {
                m.SetActive(!on);
            }

            foreach (var m in muted)
            {
                m.SetActive(on);
            }
        }

        protected override void OnOut()
        {

        }
    }
}
