//pool objekata za pogresan odgovor: deca ovog objekta
public class WrongAnswerObjectPooler : HintObjectPooler
{
	public static new WrongAnswerObjectPooler instance;

	protected override void Awake()
	{
		instance = this;
	}
}
