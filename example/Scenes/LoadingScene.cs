// The scene "Loading": the LoadingController (tag "LoadingController") with its three texts, the singletons and a camera.
using UnityEngine;
using static SceneKit;

public static class LoadingScene
{
    public static void Build()
    {
        Singletons.Add();

        MainCamera();

        GameObject canvas = Obj("Canvas");
        canvas.AddComponent<Canvas>();
        LoadingController loading = Obj("LoadingController", canvas, "LoadingController").AddComponent<LoadingController>();
        loading.loadingText = Text("LoadingText", canvas);
        loading.infoText1 = Text("InfoText1", canvas);
        loading.infoText2 = Text("InfoText2", canvas);
    }
}
