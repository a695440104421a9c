using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PieceMatcher : MonoBehaviour {
    public int matchId;
    [SerializeField]
    private bool slotPiece;
    private Collider2D pieceAssociated;
    private Vector3 offsetPosition;
    private static bool modifying; 

    private bool modificationAllowed;

    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    private void OnCollisionEnter2D (Collision2D collision) {
        // Se o objeto com que colidimos não for uma peça, ignoramos.
        if (!collision.collider.GetComponent<PieceMatcher> ())
            return;

        // você pode ver que dentro do Collider há um objeto 'PieceMatcher' e estamos verificando a variante Id dele!
        if (collision.collider.GetComponent<PieceMatcher>().matchId == matchId && slotPiece) {
            
            StartCoroutine(SwapStuff(collision));
            
        } else if (collision.collider.GetComponent<PieceMatcher>().matchId == matchId) {
            Destroy(gameObject);
        }
    }

       IEnumerator SwapStuff(Collision2D collision){
       while(modifying){
            Debug.Log("Modifying other script, waiting here");
            yield return new WaitForFixedUpdate();
        }


        modifying = true;
        int numberOfChilds = collision.collider.transform.parent.parent.childCount;
        
        Vector3 offsetPos = transform.position - collision.collider.transform.parent.position;
        collision.collider.transform.parent.parent.position = collision.collider.transform.parent.parent.position + offsetPos;
        
        Transform colliderParentTransform = collision.collider.transform.parent.parent;
        for (int i = numberOfChilds; i > 0; i--)
        {
            Transform child = colliderParentTransform.GetChild(i-1);
            if(child.GetComponent<DragGroup>()){
                child.transform.SetParent(transform.parent.parent, true);

                child.GetComponent<DragGroup>().parentTransform = transform.parent.parent;
            }

        }
        
        
        InterativaMontar.instance.piecesJoined();
        modifying = false;
        Destroy(gameObject);
        
    }






}
