// Host stand-in: lays out the kitchen scene in code, as the Unity scene would, with every
// Inspector reference filled in. All art is blank placeholder sprites named after what they show.
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace TorreVik.Example
{
    /// <summary>The built scene: its root and the components a host or test reaches for.</summary>
    public class Kitchen
    {
        /// <summary>
        /// Top of the built hierarchy. Build creates it inactive and switches it on only after
        /// every reference is wired, and Player both searches and prints from it.
        /// </summary>
        public GameObject root;
        /// <summary>
        /// The remaining fields point at components that Build has already linked to one another,
        /// for a host or test to drive or inspect.
        /// </summary>
        public GameController game;
        public BurguerMaker burguerMaker;
        public TicketController tickets;
        public OrderTab orderTab;
        public Wallet wallet;
        public Puntuations puntuations;
        public EditorWindowControl exercise;
        public DishesCleanPost cleanPost;
        public Washer washer;
    }

    /// <summary>
    /// Builds the kitchen hierarchy in code and sets every component field directly. Sprites and
    /// prefabs are cached in static dictionaries, so a second Build reuses the same asset objects.
    /// </summary>
    public static class KitchenScene
    {
        /// <summary>
        /// The order is load-bearing: BuildOrderTab fills its per-type arrays by this index and
        /// unpacks index 0 to bread, 1 to burguer and so on. Reorder the array and those tuple
        /// assignments together.
        /// </summary>
        public static readonly MealStatus.TypeMeal[] PackTypes =
        {
            MealStatus.TypeMeal.Bread, MealStatus.TypeMeal.Burguer, MealStatus.TypeMeal.Tomato,
            MealStatus.TypeMeal.Cheese, MealStatus.TypeMeal.Letuce, MealStatus.TypeMeal.Onion,
        };

        // Assets: made once per process, as Unity loads them once.
        static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
        /// <summary>
        /// Keyed by prefab name. On a hit, Prefab returns the stored object and does not run its
        /// build action, so a name is only ever built once per process.
        /// </summary>
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// Creates a sprite the first time a name is asked for, then returns that same instance.
        /// For example, two calls to Spr("bell") yield one object.
        /// </summary>
        public static Sprite Spr(string name)
        {
            if (!sprites.TryGetValue(name, out Sprite s)) sprites[name] = s = new Sprite(name);
            return s;
        }

        /// <summary>
        /// Frames are named with a zero-based suffix: Sprites("fire4", 4) gives fire4_0 through
        /// fire4_3. A count of 0 gives an empty list.
        /// </summary>
        static List<Sprite> Sprites(string name, int count)
        {
            var list = new List<Sprite>();
            for (int i = 0; i < count; i++) list.Add(Spr(name + "_" + i));
            return list;
        }

        /// <summary>
        /// The position is assigned after SetParent, so x and y are world coordinates, not offsets
        /// from the parent. A null parent makes a top-level object.
        /// </summary>
        static GameObject Make(string name, Transform parent, float x, float y, bool active = true)
        {
            // Children made under an inactive parent are active themselves but stay inactive in
            // the hierarchy until every ancestor is switched on.
            var go = new GameObject(name);
            go.transform.SetParent(parent);
            go.transform.position = new Vector3(x, y, 0);
            go.SetActive(active);
            return go;
        }

        static T Add<T>(GameObject go) where T : Component, new() => go.AddComponent<T>();

        /// <summary>
        /// Returns nothing. A caller that needs the collider itself must use Add directly.
        /// </summary>
        static void Box(GameObject go, float w, float h) => Add<BoxCollider2D>(go).size = new Vector2(w, h);

        /// <summary>
        /// With the default null sprite, the image starts empty and is left for its component to
        /// fill.
        /// </summary>
        static Image Img(string name, Transform parent, float x, float y, Sprite sprite = null)
        {
            Image image = Add<Image>(Make(name, parent, x, y));
            image.sprite = sprite;
            return image;
        }

        static SpriteRenderer Rend(string name, Transform parent, float x, float y, Sprite sprite = null)
        {
            SpriteRenderer r = Add<SpriteRenderer>(Make(name, parent, x, y));
            r.sprite = sprite;
            return r;
        }

        static TextMeshProUGUI Text(string name, Transform parent, float x, float y, string text = "")
        {
            TextMeshProUGUI t = Add<TextMeshProUGUI>(Make(name, parent, x, y));
            t.text = text;
            return t;
        }

        /// <summary>
        /// Every button gets an Image with the shared "button" sprite. A listener is attached only
        /// when onClick is given; buttons built without one react to nothing until other code adds
        /// a handler.
        /// </summary>
        static Button Btn(string name, Transform parent, float x, float y, UnityEngine.Events.UnityAction onClick = null)
        {
            GameObject go = Make(name, parent, x, y);
            Add<Image>(go).sprite = Spr("button");
            Button b = Add<Button>(go);
            if (onClick != null) b.onClick.AddListener(onClick);
            return b;
        }

        /// <summary>
        /// Effect objects start inactive, so they stay hidden, and Player.Show leaves them out
        /// until something activates them.
        /// </summary>
        static GameObject Fx(string name, Transform parent, float x, float y) => Make(name, parent, x, y, false);

        // ---------- prefabs ----------

        static GameObject Prefab(string name, System.Action<GameObject> build)
        {
            // A cached prefab is returned as is. Changes to a build action have no effect on a
            // name that was already built in this process.
            if (prefabs.TryGetValue(name, out GameObject found)) return found;
            var go = new GameObject(name);
            Host.MakeAsset(go);
            build(go);
            // Stores the finished prefab and returns it in one step, so later lookups hit the
            // cache.
            return prefabs[name] = go;
        }

        /// <summary>
        /// Shared setup for every draggable food prefab. The starting sprite doubles as the raw
        /// image, and the 0.8 by 0.8 collider is what drag and drop hits.
        /// </summary>
        static MealStatus Meal(GameObject go, Sprite sprite)
        {
            Image image = Add<Image>(go);
            image.sprite = sprite;
            MealStatus meal = Add<MealStatus>(go);
            meal.image = image;
            meal.crudeImg = sprite;
            Add<DragControl>(go);
            Box(go, 0.8f, 0.8f);
            return meal;
        }

        /// <summary>
        /// Derives the prefab name from a Resources field name: it drops the first six characters
        /// and lowercases the seventh. A field named publicTomatoSliced would give "tomatoSliced".
        /// </summary>
        static GameObject Ingredient(string field)
        {
            // Field names shorter than seven characters make this throw.
            string name = char.ToLower(field[6]) + field.Substring(7);
            bool sliced = name.EndsWith("Sliced");
            // Strips the six-letter "Sliced" suffix, so "tomatoSliced" parses as the tomato type.
            string typeName = sliced ? name.Substring(0, name.Length - 6) : name;
            // The parse ignores case but throws ArgumentException when no TypeMeal matches. Every
            // field reaching this method must therefore name a meal type.
            var type = (MealStatus.TypeMeal)System.Enum.Parse(typeof(MealStatus.TypeMeal), typeName, true);
            // Both branches key the cache by the derived name, so a sliced and a whole variant of
            // one type are distinct prefabs.
            return Prefab(name, go =>
            {
                // A sliced ingredient starts with its type's cut sprite, for example "tomatoCut";
                // a whole one uses its own name.
                MealStatus meal = Meal(go, Spr(sliced ? typeName + "Cut" : name));
                meal.type = type;
                // Only the burguer can be cooked.
                meal.canBeCooked = type == MealStatus.TypeMeal.Burguer;
                // Only whole ingredients can be cut, and never the burguer or the bread. Tomato is
                // cuttable, tomatoSliced is not, and bread is neither.
                meal.canBeCutted = !sliced && type != MealStatus.TypeMeal.Burguer && type != MealStatus.TypeMeal.Bread;
                // The burguer's finished look is "burguerCooked". Every other type reuses its cut
                // sprite.
                meal.cookedImg = Spr(type == MealStatus.TypeMeal.Burguer ? "burguerCooked" : typeName + "Cut");
                // Only the burguer gets a ruined image; for the others it stays null.
                meal.trashImg = type == MealStatus.TypeMeal.Burguer ? Spr("burguerBurnt") : null;
            });
        }

        /// <summary>
        /// Walks the public instance fields of Resources by reflection and fills each by type or
        /// name. The checks run in order: sprite lists get five frames, the two dish fields get
        /// their own prefabs, names ending in "Ended" become plain meal prefabs, and anything else
        /// goes to Ingredient. A new field therefore falls to Ingredient unless it matches an
        /// earlier branch.
        /// </summary>
        static void FillResources(Resources resources)
        {
            foreach (FieldInfo f in typeof(Resources).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Same prefix rule as Ingredient: drop six characters, lowercase the next one.
                string name = char.ToLower(f.Name[6]) + f.Name.Substring(7);
                if (f.FieldType == typeof(List<Sprite>))
                    f.SetValue(resources, Sprites(name, 5));
                else if (f.Name == "publicDishClean")
                    f.SetValue(resources, Prefab(name, go =>
                    {
                        // The clean dish draws with an Image.
                        Add<DishClean>(go);
                        Add<Image>(go).sprite = Spr("dishClean");
                        Box(go, 1, 1);
                    }));
                else if (f.Name == "publicDishDirty")
                    f.SetValue(resources, Prefab(name, go =>
                    {
                        // The dirty dish draws with a SpriteRenderer instead of an Image.
                        Add<DishDirty>(go);
                        Add<SpriteRenderer>(go).sprite = Spr("dishDirty");
                        Box(go, 1, 1);
                    }));
                else if (f.Name.EndsWith("Ended"))
                    f.SetValue(resources, Prefab(name, go => Meal(go, Spr(name))));
                else
                    f.SetValue(resources, Ingredient(f.Name));
            }
        }

        // ---------- the scene ----------

        /// <summary>Unloads the previous scene and builds the kitchen; it starts with the next frame.</summary>
        public static Kitchen Build()
        {
            Host.LoadScene();
            var k = new Kitchen();
            // Built inactive and switched on at the end, so every reference is set before Awake.
            k.root = Make("kitchen", null, 0, 0, false);
            Transform r = k.root.transform;

            // The camera sits at z -10, facing the z 0 plane where Make places every object.
            Add<Camera>(Make("camera", r, 0, 0)).transform.position = new Vector3(0, 0, -10);
            GameObject gameObj = Make("game", r, 0, 0);
            // GameController, BurguerMaker, KitchenConfig and Resources all share the one "game"
            // object.
            k.game = Add<GameController>(gameObj);
            k.burguerMaker = Add<BurguerMaker>(gameObj);
            KitchenConfig config = Add<KitchenConfig>(gameObj);
            FillResources(Add<Resources>(gameObj));
            // A separate object under the root serves as the dragging parent, not the game object.
            k.burguerMaker.dragginParent = Make("dragging", r, 0, 0).transform;

            config.cocinaActual = Rend("kitchenLook", r, 9, 6);
            // Frame counts are 4 kitchen looks, 12 frames for each of the first three fires, 4 for
            // the fourth fire, and 9 for each cutting board.
            config.spriteListCocinas = Sprites("kitchen", 4);
            config.spriteListFire1 = Sprites("fire1", 12);
            config.spriteListFire2 = Sprites("fire2", 12);
            config.spriteListFire3 = Sprites("fire3", 12);
            config.spriteListFire4 = Sprites("fire4", 4);
            config.spriteListTablecut1 = Sprites("board1", 9);
            config.spriteListTablecut2 = Sprites("board2", 9);
            config.spriteListTablecut3 = Sprites("board3", 9);

            // Call order matters. BuildCrates and BuildTickets read k.game. BuildScore writes into
            // k.tickets, which BuildTickets sets. BuildExercise reads k.orderTab and k.wallet,
            // which BuildOrderTab sets.
            BuildCrates(k, r);
            BuildCooking(k, r);
            BuildTickets(k, r);
            BuildOrderTab(k, r);
            BuildScore(k, r);
            BuildExercise(k, r);

            // These cross-links come after the builders because the order tab, tickets, score and
            // exercise objects only exist once those builders have run.
            config.orderTab = k.orderTab;
            config.dishesCleanPost = k.cleanPost;
            k.burguerMaker.orderTab = k.orderTab;
            k.game.orderTab = k.orderTab;
            k.game.ticketController = k.tickets;
            k.game.puntuations = k.puntuations;
            k.game.editorWindowControl = k.exercise;

            // The bell gets a 1 by 1 collider so its SpriteTrigger can be hit.
            GameObject bell = Rend("bell", r, 17.5f, 9, Spr("bell")).gameObject;
            Box(bell, 1, 1);
            Add<SpriteTrigger>(bell);

            // Switching the root on last activates the whole hierarchy at once, with every field
            // already set.
            k.root.SetActive(true);
            return k;
        }

        /// <summary>
        /// Builds six crates in a row.
        /// </summary>
        static void BuildCrates(Kitchen k, Transform r)
        {
            for (int i = 0; i < 6; i++)
            {
                // Crates sit at x = 1 + 2i on y 1, so the sixth is at x 11. Each post is placed at
                // the same point as its crate.
                GameObject crate = Make("crate" + (i + 1), r, 1 + 2 * i, 1);
                GameObject postObj = Make("post" + (i + 1), crate.transform, 1 + 2 * i, 1);
                Add<SpriteRenderer>(postObj).sprite = Spr("crate");
                MealPost post = Add<MealPost>(postObj);
                Add<MealPostDragging>(postObj);
                // The list order follows crate order, crate1 through crate6.
                k.game.mealPostsList.Add(post);
            }
        }

        /// <summary>
        /// Builds four grills, three cutting boards, three dishes, the washer, the clean-dish stack
        /// and the trash, and registers each with BurguerMaker.
        /// </summary>
        static void BuildCooking(Kitchen k, Transform r)
        {
            BurguerMaker bm = k.burguerMaker;
            for (int i = 0; i < 4; i++)
            {
                string n = "grill" + (i + 1);
                // Grills sit at x 1, 3, 5 and 7 on y 5. Their timer and alert sit one unit above.
                GameObject go = Make(n, r, 1 + 2 * i, 5);
                Box(go, 1.6f, 1.6f);
                Fire fire = Add<Fire>(go);
                fire.circleTimer = Img(n + ".timer", go.transform, 1 + 2 * i, 6);
                fire.alertSpr = Rend(n + ".alert", go.transform, 1 + 2 * i, 6, Spr("alert"));
                // The alert is hidden by disabling its renderer, not by deactivating the object,
                // so it stays active. Show omits a disabled sprite.
                fire.alertSpr.enabled = false;
                fire.imageSpr = Img(n + ".image", go.transform, 1 + 2 * i, 5);
                fire.coockedFX = Fx(n + ".cookedFX", go.transform, 1 + 2 * i, 5);
                fire.thrashFX = Fx(n + ".burntFX", go.transform, 1 + 2 * i, 5);
                bm.fires.Add(fire);
            }
            for (int i = 0; i < 3; i++)
            {
                string n = "board" + (i + 1);
                // Boards sit at x 10, 12.5 and 15.
                float x = 10 + 2.5f * i;
                GameObject go = Make(n, r, x, 5);
                Box(go, 2, 2);
                TableCut board = Add<TableCut>(go);
                board.imageSpr = Img(n + ".image", go.transform, x, 5);
                board.pushCircle = Fx(n + ".push", go.transform, x, 5);
                board.circleProgress = Img(n + ".progress", go.transform, x, 6);
                // The progress ring starts empty, so Show prints it with "fill 0.00".
                board.circleProgress.fillAmount = 0;
                board.puffFX = Fx(n + ".puffFX", go.transform, x, 5);
                board.cutFX = Img(n + ".cutFX", go.transform, x, 5);
                board.positionsToClickContainer = Make(n + ".spots", go.transform, x, 5).transform;
                for (int s = 0; s < 4; s++)
                {
                    // The four tap spots start 0.6 left of the board and step by 0.4. For the
                    // board at x 10 they fall at 9.4, 9.8, 10.2 and 10.6, and each one calls that
                    // board's ClickToCut.
                    Button spot = Btn(n + ".spot" + (s + 1), board.positionsToClickContainer, x - 0.6f + 0.4f * s, 5.5f, board.ClickToCut);
                    spot.image.sprite = Spr("tapHere");
                }
                // The order of tableCuts follows board order.
                bm.tableCuts.Add(board);
            }
            for (int i = 0; i < 3; i++)
            {
                string n = "dish" + (i + 1);
                // Dishes sit at x 4, 7 and 10 on y 3.
                float x = 4 + 3 * i;
                GameObject go = Make(n, r, x, 3);
                Box(go, 1.6f, 1.6f);
                // The dish object gets a bare Image of its own, separate from the layer images
                // below.
                Add<Image>(go);
                Dish dish = Add<Dish>(go);
                dish.shadowSpr = Rend(n + ".shadow", go.transform, x, 3, Spr("shadow"));
                dish.breadImg = Img(n + ".bread", go.transform, x, 3);
                dish.burguerImg = Img(n + ".burguer", go.transform, x, 3);
                dish.ing1Img = Img(n + ".ingredient1", go.transform, x, 3);
                dish.ing2Img = Img(n + ".ingredient2", go.transform, x, 3);
                dish.ing3Img = Img(n + ".ingredient3", go.transform, x, 3);
                dish.puffFX = Fx(n + ".puffFX", go.transform, x, 3);
                dish.shineFX = Fx(n + ".shineFX", go.transform, x, 3);
                bm.dishes.Add(dish);
            }

            // The Washer and its WasherDragging share one object at x 15, y 1.5.
            GameObject washerObj = Make("washer", r, 15, 1.5f);
            k.washer = Add<Washer>(washerObj);
            WasherDragging washing = Add<WasherDragging>(washerObj);
            k.washer.image = Add<SpriteRenderer>(washerObj);
            // Five dirty-stack sprites.
            k.washer.sprites = Sprites("dirtyDishes", 5);
            k.washer.puffFX = Fx("washer.puffFX", washerObj.transform, 15, 1.5f);
            washing.circleProgress = Img("washer.progress", washerObj.transform, 15, 2.5f);
            // The washing progress starts empty.
            washing.circleProgress.fillAmount = 0;
            washing.bubblesFX = Fx("washer.bubbles", washerObj.transform, 15, 1.5f);
            washing.bubblesBreathFX = Fx("washer.bubblesBreath", washerObj.transform, 15, 1.5f);
            washing.ripplesFX = Fx("washer.ripples", washerObj.transform, 15, 1.5f);
            washing.splashFX = Fx("washer.splash", washerObj.transform, 15, 1.5f);
            // The drop zone is a separate 3 by 3 collider above the washer. It reaches the washing
            // logic only through the washerDragging link.
            GameObject zone = Make("washZone", r, 15, 2);
            Box(zone, 3, 3);
            Add<WasherZone>(zone).washerDragging = washing;
            bm.washer = k.washer;

            // The clean-dish stack also becomes config.dishesCleanPost once Build wires the
            // builders together.
            GameObject postObj = Make("cleanDishes", r, 12.5f, 1);
            k.cleanPost = Add<DishesCleanPost>(postObj);
            Add<DishCleanDragging>(postObj);
            k.cleanPost.image = Add<SpriteRenderer>(postObj);
            k.cleanPost.sprites = Sprites("cleanDishes", 5);
            bm.dishesCleanPost = k.cleanPost;

            // The trash has a 1.6 by 1.6 collider at x 17.5, y 5.
            GameObject trash = Make("trash", r, 17.5f, 5);
            Box(trash, 1.6f, 1.6f);
            Add<SpriteRenderer>(trash).sprite = Spr("trash");
            bm.trashCube = Add<TrashCube>(trash);
            bm.trashCube.puffFX = Fx("trash.puffFX", trash.transform, 17.5f, 5);
        }

        /// <summary>
        /// The ticket holder sits at y 12. Because Make takes world coordinates, its on and off
        /// markers are at y 9 and y 14, not offsets from the holder.
        /// </summary>
        static void BuildTickets(Kitchen k, Transform r)
        {
            GameObject go = Make("tickets", r, 9, 12);
            k.tickets = Add<TicketController>(go);
            k.tickets.gameController = k.game;
            k.tickets.enablePositionTicket = Make("tickets.on", go.transform, 0, 9).transform;
            k.tickets.disablePositionTicket = Make("tickets.off", go.transform, 0, 14).transform;
            for (int i = 0; i < 4; i++)
            {
                string n = "ticket" + (i + 1);
                float x = 2 + 3 * i;
                // Tickets start at y 14, the same height as the off marker, spaced at x 2, 5, 8
                // and 11.
                GameObject t = Make(n, go.transform, x, 14);
                Box(t, 2.5f, 2.5f);
                Ticket ticket = Add<Ticket>(t);
                ticket.endedMeal = Img(n + ".meal", t.transform, x, 14.5f);
                // The five part slots sit on one row, from 0.8 left to 0.8 right of the ticket in
                // steps of 0.4.
                ticket.breadMeal = Img(n + ".bread", t.transform, x - 0.8f, 13.5f);
                ticket.burguerMeal = Img(n + ".burguer", t.transform, x - 0.4f, 13.5f);
                ticket.complementoMeal1 = Img(n + ".extra1", t.transform, x, 13.5f);
                ticket.complementoMeal2 = Img(n + ".extra2", t.transform, x + 0.4f, 13.5f);
                ticket.complementoMeal3 = Img(n + ".extra3", t.transform, x + 0.8f, 13.5f);
                ticket.circleTimer = Img(n + ".timer", t.transform, x + 1, 15);
                ticket.timeTMP = Text(n + ".time", t.transform, x + 1, 15);
                k.tickets.ticketsList.Add(ticket);
            }
            // The check renderer starts with no sprite; its animation chooses between the tick and
            // cross sprites.
            SpriteRenderer check = Rend("checkTicket", go.transform, 0, 14);
            k.tickets.checkTicketAnim = Add<CheckTicketAnim>(check.gameObject);
            k.tickets.checkTicketAnim.correctSpr = Spr("tick");
            k.tickets.checkTicketAnim.incorrectSpr = Spr("cross");
        }

        static void BuildOrderTab(Kitchen k, Transform r)
        {
            // The wallet is built here because the order tab, and later the exercise, both hold
            // it.
            GameObject walletObj = Make("wallet", r, 17, 11);
            k.wallet = Add<Wallet>(walletObj);
            k.wallet.coinsTMP = Text("wallet.coins", walletObj.transform, 17, 11);

            GameObject go = Make("orderTab", r, 9, 7);
            OrderTab tab = k.orderTab = Add<OrderTab>(go);
            tab.wallet = k.wallet;
            // A marker object at x 20, passed to the tab as its text-animation X position.
            tab.textAnimPositionX = Make("orderTab.animX", go.transform, 20, 7).transform;
            // The stock left stays on screen during the game.
            var remain = new TextMeshProUGUI[6];
            // These three arrays are filled in PackTypes order and then unpacked by position into
            // the tab's named fields.
            var inc1 = new SpriteRenderer[6];
            var get1 = new SpriteRenderer[6];
            for (int i = 0; i < 6; i++)
            {
                string t = PackTypes[i].ToString();
                // Stock rows run down from y 12 to y 7, one per type.
                remain[i] = Text("stock" + t, go.transform, 19, 12 - i);
                inc1[i] = Rend("stock" + t + ".plus1", go.transform, 19.5f, 12 - i, Spr("plusOne"));
                // The plus-one and minus-one markers share one spot beside each stock row.
                get1[i] = Rend("stock" + t + ".minus1", go.transform, 19.5f, 12 - i, Spr("minusOne"));
            }
            (tab.remainBreadTMP, tab.remainBurguerTMP, tab.remainTomatoTMP, tab.remainCheeseTMP, tab.remainLetuceTMP, tab.remainOnionTMP) =
                (remain[0], remain[1], remain[2], remain[3], remain[4], remain[5]);
            (tab.inc1Bread, tab.inc1Burguer, tab.inc1Tomato, tab.inc1Cheese, tab.inc1Letuce, tab.inc1Onion) =
                (inc1[0], inc1[1], inc1[2], inc1[3], inc1[4], inc1[5]);
            (tab.get1Bread, tab.get1Burguer, tab.get1Tomato, tab.get1Cheese, tab.get1Letuce, tab.get1Onion) =
                (get1[0], get1[1], get1[2], get1[3], get1[4], get1[5]);

            // The order panel is a child of the order tab, but GameController holds it.
            GameObject panel = Make("orderPanel", go.transform, 9, 7);
            k.game.mealOrderPanel = panel;
            var toAdd = new TextMeshProUGUI[6];
            var cost = new TextMeshProUGUI[6];
            for (int i = 0; i < 6; i++)
            {
                string n = "pack" + PackTypes[i];
                // Pack buttons sit at x 3, 5.5, 8, 10.5, 13 and 15.5.
                float x = 3 + 2.5f * i;
                Button pack = Btn(n, panel.transform, x, 7);
                MealOrderButton order = Add<MealOrderButton>(pack.gameObject);
                order.orderTab = tab;
                order.typeMeal = PackTypes[i];
                order.nameTMP = Text(n + ".name", pack.transform, x, 7.6f);
                order.packTMP = Text(n + ".units", pack.transform, x, 7.3f);
                // The sprite name is the lowercased type name, for example "bread".
                order.img = Img(n + ".image", pack.transform, x, 7, Spr(PackTypes[i].ToString().ToLower()));
                order.crossSpr = Rend(n + ".cross", pack.transform, x, 7, Spr("cross"));
                // The plus and minus buttons get no listener here.
                order.buttonIncrement = Btn(n + ".plus", pack.transform, x + 0.5f, 6.5f);
                order.buttonDecrement = Btn(n + ".minus", pack.transform, x - 0.5f, 6.5f);
                toAdd[i] = Text(n + ".count", pack.transform, x, 6.5f);
                cost[i] = Text(n + ".cost", pack.transform, x, 6.2f);
                // The order of mealsToOrderBtn follows PackTypes.
                tab.mealsToOrderBtn.Add(pack);
            }
            (tab.breadToAddTMP, tab.burguerToAddTMP, tab.tomatoToAddTMP, tab.cheeseToAddTMP, tab.letuceToAddTMP, tab.onionToAddTMP) =
                (toAdd[0], toAdd[1], toAdd[2], toAdd[3], toAdd[4], toAdd[5]);
            (tab.breadCostTMP, tab.burguerCostTMP, tab.tomatoCostTMP, tab.cheeseCostTMP, tab.letuceCostTMP, tab.onionCostTMP) =
                (cost[0], cost[1], cost[2], cost[3], cost[4], cost[5]);
            tab.coinToSpendSpr = Rend("orderPanel.coin", panel.transform, 15, 5, Spr("coin"));
            tab.coinsToSpendTMP = Text("orderPanel.total", panel.transform, 16, 5);
            // The confirm button calls the tab's CloseOrderTab.
            Btn("orderConfirm", panel.transform, 17, 5, tab.CloseOrderTab);

            // The alert panel starts inactive, so it and its buttons stay hidden and unreachable
            // by Player.Find until activated.
            tab.alertPanel = Make("alert", go.transform, 9, 8, false);
            tab.alertTMP = Text("alert.text", tab.alertPanel.transform, 9, 8.5f);
            tab.cancelarBtn = Btn("alertCancel", tab.alertPanel.transform, 8, 7.5f);
            tab.confirmarBtn = Btn("alertConfirm", tab.alertPanel.transform, 10, 7.5f);
        }

        /// <summary>
        /// Must run after BuildTickets, because it writes the score into k.tickets.
        /// </summary>
        static void BuildScore(Kitchen k, Transform r)
        {
            GameObject go = Make("score", r, 9, 7);
            Puntuations p = k.puntuations = Add<Puntuations>(go);
            k.tickets.puntuations = p;
            // The score panel starts inactive. Its number fields start at "0" and "0%".
            p.imageTrigger = Make("scorePanel", go.transform, 9, 7, false);
            Transform t = p.imageTrigger.transform;
            p.correctsTxtTMP = Text("score.rightLabel", t, 7, 9, "Correctos");
            p.correctsNumTMP = Text("score.right", t, 11, 9, "0");
            p.incorrectsTxtTMP = Text("score.wrongLabel", t, 7, 8, "Incorrectos");
            p.incorrectsNumTMP = Text("score.wrong", t, 11, 8, "0");
            p.lostsTxtTMP = Text("score.lostLabel", t, 7, 7, "Perdidos");
            p.lostsNumTMP = Text("score.lost", t, 11, 7, "0");
            p.preguntasTxtTMP = Text("score.percentLabel", t, 7, 6, "Aciertos");
            p.preguntasNumTMP = Text("score.percent", t, 11, 6, "0%");
            // Close and restart get no listener here.
            p.closeBtn = Btn("score.close", t, 8, 5);
            p.restartBtn = Btn("score.restart", t, 10, 5);
            p.inc1 = Rend("score.plus1", t, 12, 9, Spr("plusOne"));
        }

        /// <summary>
        /// Builds three question panels under one exercise object.
        /// </summary>
        static void BuildExercise(Kitchen k, Transform r)
        {
            GameObject go = Make("exercise", r, 9, 7);
            EditorWindowControl w = k.exercise = Add<EditorWindowControl>(go);
            w.orderTab = k.orderTab;
            w.wallet = k.wallet;
            // The finish button calls FinishEjercicio on the exercise.
            w.finishBtn = Btn("finish", go.transform, 16, 3, w.FinishEjercicio);

            GameObject p1 = Make("type1", go.transform, 9, 7);
            PreguntaType1 t1 = w.preguntaType1 = Add<PreguntaType1>(p1);
            t1.gameController = k.game;
            t1.orderTab = k.orderTab;
            t1.correctSpr = Spr("right");
            t1.incorrectSpr = Spr("wrong");
            t1.titlePreguntaTMP = Text("type1.title", p1.transform, 9, 10);
            t1.textPregunta1TMP = Text("type1.question", p1.transform, 9, 9);
            // Four option rows at y 8 down to 5. Each has a text child and a mark holding an icon
            // and a "shown" child.
            for (int i = 0; i < 4; i++)
            {
                string n = "type1.option" + (i + 1);
                Button option = Btn(n, p1.transform, 9, 8 - i);
                Text(n + ".text", option.transform, 9, 8 - i);
                GameObject mark = Make(n + ".mark", option.transform, 12, 8 - i);
                Img(n + ".icon", mark.transform, 12, 8 - i);
                // The "shown" child starts inactive.
                Make(n + ".shown", mark.transform, 12, 8 - i, false);
                t1.buttonOptions1.Add(option);
            }

            GameObject p2 = Make("type2", go.transform, 9, 7);
            PreguntaType2 t2 = w.preguntaType2 = Add<PreguntaType2>(p2);
            t2.titlePreguntaTMP = Text("type2.title", p2.transform, 9, 10);
            w.fraseType2TMP = Text("type2.sentence", p2.transform, 9, 9);
            // Each blank's name is the key the exercise data gives its expected word under.
            t2.textPreguntasTMPs.Add(Text("hueco1", p2.transform, 7, 8));
            // The second blank sits to the right of the first on the same row.
            t2.textPreguntasTMPs.Add(Text("hueco2", p2.transform, 11, 8));
            // Four options at x 6, 8, 10 and 12 on y 6.
            for (int i = 0; i < 4; i++) t2.optionsTMPs.Add(Text("type2.option" + (i + 1), p2.transform, 6 + 2 * i, 6));

            GameObject p3 = Make("type3", go.transform, 9, 7);
            PreguntaType3 t3 = w.preguntaType3 = Add<PreguntaType3>(p3);
            t3.titlePreguntaTMP = Text("type3.title", p3.transform, 9, 10);
            t3.textPreguntaTMP = Text("type3.question", p3.transform, 9, 9.5f);
            t3.listaEncontradasTMP = Text("type3.found", p3.transform, 9, 9);
            // The found count starts as "Encontradas: 0".
            t3.numEncontradasTMP = Text("type3.count", p3.transform, 14, 9, "Encontradas: 0");
            t3.listaErroneasTMP = Text("type3.wrong", p3.transform, 9, 8.5f);
            t3.palabraActualTMP = Text("type3.word", p3.transform, 9, 8);
            // Fourteen letter buttons at x 3 through 16 on y 6, each with a text child and no
            // listener.
            for (int i = 0; i < 14; i++)
            {
                Button letter = Btn("type3.letter" + (i + 1), p3.transform, 3 + i, 6);
                Text("type3.letter" + (i + 1) + ".text", letter.transform, 3 + i, 6);
                t3.buttonOptions.Add(letter);
            }
            // Only the clear and check buttons are wired here, to ClearText and CheckButonAction.
            t3.clearBtn = Btn("type3.clear", p3.transform, 7, 4, t3.ClearText);
            t3.checkBtn = Btn("type3.check", p3.transform, 11, 4, t3.CheckButonAction);
        }
    }
}
