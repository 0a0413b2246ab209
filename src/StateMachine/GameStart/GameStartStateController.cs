/*
 * Runs one timed round. On entry it resets the counters, subscribes to pick and new-item events
 * and puts the first objects on the belt. Each frame it counts down a 180 second clock and ends
 * the round at zero. A right pick scores 20, frees a belt place and adds up to two random objects,
 * while a wrong pick costs 15 seconds. The available dictionary counts objects on the belt, and
 * the next wanted item is drawn from it.
 */
using System.Collections.Generic;
using System.Linq;
using GG.Framework.Core.Diagnostics;
using GG.Framework.Core.Ground;
using GG.Framework.MVC;
using GARTADOR.Game.Data;
using GARTADOR.Game.StateMachine.GameStart.Events;
using UnityEngine;
using Object = UnityEngine.Object;

namespace GARTADOR.Game.StateMachine.GameStart
{
    public class GameStartStateController : StateController<GameStartState, GameStartViewController>
    {
        /// <summary>
        /// Caps the belt count. For example, a right pick with 10 counted drops to 9, the first add
        /// brings it back to 10, and the second add is skipped.
        /// </summary>
        private const int MAX_ON_BELT = 10;

        /// <summary>
        /// Round length in seconds. The view's time bar gets timeLeft divided by this, so 90
        /// seconds left shows 0.5.
        /// </summary>
        private const float MAX_TIME = 180f;

        /// <summary>
        /// Definitions that have a sound, filled again on each entry; random belt additions draw
        /// from this array.
        /// </summary>
        ObjectDefinition[] allObjects;
        protected override void OnInit()
        {

        }

        public int currentItemsOnbelt;

        private float timeLeft;

        private bool ended;

        /// <summary>
        /// How many copies of each definition are on the belt. A key is removed when its count
        /// falls below 1.
        /// </summary>
        private Dictionary<ObjectDefinition, int> available = new Dictionary<ObjectDefinition, int>();

        protected override void OnIn()
        {
            currentItemsOnbelt = 0;
            available.Clear();
            ended = false;
            MVCBase.RegisterForEvent<PickEvent>(ItemPicked);
            MVCBase.RegisterForEvent<RequestNewItem>(NewItem);
            // Definitions with a null Sound are filtered out. Index 0 is read next, so at least
            // one definition must have a sound.
            allObjects = Playground.Find<GG.Framework.Core.Data.IAssetProvider>().GetDatabaseByElement<ObjectDefinition>().Elements.Where(e => e.Sound != null).ToArray();

            // The first alien always wants the first definition, and one copy is put on the belt
            // straight away so it can be picked. A second random one, possibly the same, follows.
            SetAlienItem(allObjects[0], true);
            AddToBelt(allObjects[0]);
            AddToBelt(allObjects[Random.Range(0, allObjects.Length)]);
            timeLeft = MAX_TIME;
            State.score = 0;
            State.wrongs = 0;
            State.correct = 0;
            State.timeSpentInDictionary = 0;
            View.SetTime(1);
        }

        /// <summary>
        /// Picks uniformly among the distinct definitions on the belt. A definition with three
        /// copies is no likelier than one with a single copy.
        /// </summary>
        private void NewItem(RequestNewItem e)
        {
            var list = available.Keys.ToList();
            SetAlienItem(list[Random.Range(0, list.Count)], false);
        }

        void SetAlienItem(ObjectDefinition item, bool firstPlay)
        {
            State.currentItem = item;
            View.SetAlienItem(item, firstPlay);
        }

        public override void Update()
        {
            if (ended)
            {
                return;
            }
            // Wrong picks subtract from the same clock, so it can go below zero; the <= check
            // still ends the round then.
            timeLeft -= Time.deltaTime;
            View.SetTime(timeLeft/MAX_TIME);
            if (timeLeft <= 0)
            {
                View.EndGame();
                ended = true;
            }
        }

        private void ItemPicked(PickEvent e)
        {
            // Compared with == against the item the alien currently wants.
            if (e.item == State.currentItem)
            {
                State.correct++;
                State.score+=20;
                // The counter and dictionary are lowered before the refill, so the two AddToBelt
                // calls below see the freed space.
                currentItemsOnbelt--;
                available[e.item]--;
                if (available[e.item] < 1)
                {
                    available.Remove(e.item);
                }
                View.RemoveItemFromBelt(e.visual);
                AddToBelt(allObjects[Random.Range(0, allObjects.Length)]);
                AddToBelt(allObjects[Random.Range(0, allObjects.Length)]);
                // The view's vanish sequence later emits RequestNewItem, so the next wanted item
                // is drawn from the counts as updated here.
                View.VanishAlien();
            }
            else
            {
                State.wrongs++;
                View.ShowAnger();
                // Each wrong pick costs 15 of the 180 seconds; the score is unchanged.
                timeLeft -= 15;
            }
        }

        /// <summary>
        /// Keeps the counter and dictionary in step with the view. Nothing is counted or shown once
        /// 10 are on the belt.
        /// </summary>
        void AddToBelt(ObjectDefinition item)
        {
            if (currentItemsOnbelt >= MAX_ON_BELT)
            {
                return;
            }
            currentItemsOnbelt++;
            if (!available.ContainsKey(item))
            {
                available.Add(item, 0);
            }
            available[item]++;
            View.AddToBelt(item);
        }

        protected override void OnViewIn()
        {

        }

        protected override void OnOut()
        {

        }

        protected override GameStartState OnCreateState()
        {
            return new GameStartState();
        }
    }
}
