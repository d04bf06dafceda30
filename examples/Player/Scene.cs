/*
 * Builds the first scene in code. Root objects are created inactive, components are added and
 * their fields wired to each other, and only at the end are all roots switched on together. Child
 * objects are created active, so they count as active in the hierarchy only once their root is.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Player
{
    // The first scene: the root objects the game finds by name, as the Unity editor would save them.
    public static class Scene
    {
        public static void Load()
        {
            Type[] gameTypes = typeof(GameMain).Assembly.GetTypes();
            GameObject center = Root("GameCenter", typeof(GameMain), typeof(ScenceMain), typeof(NetControl),
                typeof(TextManager), typeof(RaceMain), typeof(PortraitManager), typeof(GameTimeManager), typeof(DataInit));
            // Every concrete class whose direct base is BaseGameManager<T> joins GameCenter.
            foreach (Type type in gameTypes.Where(IsGameManager))
                center.AddComponent(type);
            Child(center, "Cars", typeof(CarSelect));
            Child(center, "CarSkidMarks", typeof(SkidMarkControll));
            // The info panel is taken from RaceMain's own field, gets its logic and starts hidden.
            GameObject carInfo = center.GetComponent<RaceMain>().RaceCarInfoPanel;
            carInfo.AddComponent<RaceCarInfoLogic>();
            carInfo.SetActive(false);

            GameObject follow = Root("CameraFollow", typeof(SmoonthCamera), typeof(CameraParticles));
            GameObject mainCamera = Child(follow, "Main Camera", typeof(Camera), typeof(GrayCarmeraEffect));
            // The MainCamera tag is what makes Unity's Camera.main return this camera.
            mainCamera.tag = "MainCamera";
            follow.GetComponent<SmoonthCamera>().CarmeraEffect = mainCamera.GetComponent<GrayCarmeraEffect>();

            GameObject platform = Root("SelectCarPlatform", typeof(SelectCarPlatform));
            platform.GetComponent<SelectCarPlatform>().DriverMode.AddComponent<Animator>();
            SelectCarPlatform select = platform.GetComponent<SelectCarPlatform>();
            GameObject carTarget = select.CurSelectCarTarget.gameObject;
            carTarget.AddComponent<Animation>();
            carTarget.SetActive(true);
            // The home's parking spots and its gold bag chest, touched through PlatformCarTouchBtn.
            select.CarItem = new SelectCarItem[3];
            for (int i = 0; i < select.CarItem.Length; i++)
            {
                select.CarItem[i] = Child(platform, "Park" + i, typeof(SelectCarItem), typeof(PlatformCarTouchBtn)).GetComponent<SelectCarItem>();
                select.CarItem[i].CarPlatfrom = select;
            }
            select.ChestTF.gameObject.AddComponent<SelectChestLogic>().CarPlatform = select;
            select.ChestTF.gameObject.AddComponent<PlatformCarTouchBtn>();
            // The touch on the car in the middle, which opens the garage.
            Child(platform, "CarTouch", typeof(PlatformCarTouchBtn));

            GameObject camera = Root("UICamera", typeof(Camera));
            GameObject anchor = new GameObject("Anchor");
            // Anchor does not go through Root, so it is active itself but stays inactive in the
            // hierarchy until UICamera is switched on.
            anchor.transform.parent = camera.transform;
            anchor.AddComponent<UIMain>();
            anchor.AddComponent<UIReference>();
            // The broadcast board's collider, switched on while a broadcast shows (UIMain.HaveOneBoard).
            anchor.GetComponent<UIReference>().BoardPlayTween.gameObject.AddComponent<BoxCollider>();

            GameObject music = Root("MusicManager", typeof(AudioSource), typeof(MusicManager));
            GameObject eventSound = new GameObject("EventSound");
            eventSound.transform.parent = music.transform;
            // EventSound has an AudioSource of its own, separate from the music's.
            eventSound.AddComponent<AudioSource>();

            // The guide's scene-click catcher carries its button; a 3D step shows it, and it sits under
            // the guide's root, which hides with the guide. Each GO/TF pair is one object, so a copied
            // button under RootTF hides with RootGO too.
            GameObject guide = Root("NewbieGuide", typeof(NewbieGuideManager));
            NewbieGuideManager guideManager = guide.GetComponent<NewbieGuideManager>();
            guideManager.RootTF = guideManager.RootGO.transform;
            guideManager.ArrowTF = guideManager.ArrowGO.transform;
            GameObject worldClick = Child(guideManager.RootGO, "WorldClickGO", typeof(NewbieGuideButton));
            // Hidden at first and hidden again by RootGO whenever the guide hides.
            worldClick.SetActive(false);
            guideManager.WorldClickGO = worldClick;
            guideManager.WorldNewbieGuideButton = worldClick.GetComponent<NewbieGuideButton>();

            GameObject[] roots = {
                center, follow, camera, music, platform,
                Root("ParticleSelect", typeof(ParticleSelect)),
                Root("PropsSelect", typeof(PropsSelect)),
                guide,
                Root("Panel1", typeof(UIManagerInit)),
            };
            // Roots are switched on in the array's order, GameCenter first, after all their
            // references are in place.
            foreach (GameObject root in roots)
                root.SetActive(true);
        }

        static bool IsGameManager(Type type)
        {
            // Only the direct base counts: class X : BaseGameManager<X> matches, but class Y : X
            // does not.
            return !type.IsAbstract && type.BaseType != null && type.BaseType.IsGenericType
                && type.BaseType.GetGenericTypeDefinition() == typeof(BaseGameManager<>);
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            foreach (Type type in components)
                go.AddComponent(type);
            return go;
        }

        static GameObject Root(string name, params Type[] components)
        {
            GameObject go = new GameObject(name);
            // Made inactive before its components are added, so none of them run before Load
            // switches the root on.
            go.SetActive(false);
            foreach (Type type in components)
                go.AddComponent(type);
            return go;
        }
    }
}
