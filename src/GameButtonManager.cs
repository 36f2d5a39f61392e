using UnityEngine;

/// <summary>
/// ボタン制御を簡単にする
/// 引数の内容でOnClickイベントのSendMessage先を変更する
/// intArgument、strArgument
/// 両方無し                =obj.OnClick
/// 引数intのみ有効         =obj.OnClick(int)
/// 引数strのみ有効         =obj.OnClick(string)
/// 両方有効(どちらも入力)、またはarrFlgがtrue  =obj.OnClick(string[]{"引数int","引数str"})
/// </summary>
public class GameButtonManager : MonoBehaviour{
    /// <summary>
    /// ボタンクリック時のOnClickのメソッド名
    /// </summary>
    public string functionName;
    /// <summary>
    /// OnClick対象のゲームオブジェクトに渡すOnClickの実引数1
    /// </summary>
    public int intArgument;
    /// <summary>
    /// OnClick対象のゲームオブジェクトに渡すOnClickの実引数2
    /// </summary>
    public string strArgument;
    /// <summary>
    /// trueなら引数を常に配列で渡す
    /// </summary>
    public bool arrFlg;

    /// <summary>
    /// Messages go to the root of this button's hierarchy, not to the button itself.
    /// </summary>
    void OnClick(){
        // Clicks are ignored entirely while this game flag is false.
        if (GameinfoScript.bGbMngFlg){
            //functionNameが無ければ何もしない
            if (functionName == string.Empty) return;
            //ルートオブジェクトにメッセージを送る
            GameObject controllerObj = gameObject.transform.root.gameObject;
            // && binds tighter than ||, so arrFlg alone forces the array form. A zero intArgument
            // counts as unset, so 0 can only be sent through the array form.
            if (intArgument != 0 && strArgument != string.Empty || arrFlg){
                //配列で渡す
                string[] arr = { intArgument.ToString(), strArgument };
                // The array's first element is the number as text, for example intArgument 5 with
                // strArgument "a" sends {"5","a"}.
                controllerObj.SendMessage(functionName, arr);
            } else if (intArgument != 0){
                //int引数を渡す
                controllerObj.SendMessage(functionName, intArgument);
            } else if (strArgument != string.Empty){
                //str引数を渡す
                controllerObj.SendMessage(functionName, strArgument);
            } else {
                //引数無し
                controllerObj.SendMessage(functionName);
            }
        }
    }
}
