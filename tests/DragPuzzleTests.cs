/*
 * Tests for the drag components. Mouse handlers are sent with SendMessage after
 * Input.mousePosition is set, and the pointer-following script is driven by Input.mouseButtonHeld
 * and Run. The relate pieces react to OnTriggerEnter2D and the assembly pieces to
 * OnCollisionEnter2D. The results are read from transforms, collider states, the question shown
 * and Output.
 */
using UnityEngine;
using Xunit;

public class DragPuzzleTests : QuizTest
{
    [Fact]
    public void Dragging_MovesThePieceOrItsGroup_KeepingTheGrabOffset_CollidersOffMeanwhile()
    {
        var question = Question();
        var pieces = Child(question, "Pecas");
        var piece = Child(pieces, "Peca", typeof(DragAndDrop), typeof(BoxCollider2D));
        var neighbour = Child(pieces, "Vizinha", typeof(BoxCollider2D)).GetComponent<BoxCollider2D>();
        // disableColliders is private, so it is set by reflection; it turns off the other
        // colliders under the same parent while a piece is held.
        Set(piece.GetComponent<DragAndDrop>(), "disableColliders", true);
        piece.transform.position = new Vector3(10, 10, 0);
        var group = Child(question, "Grupo");
        var handle = Child(group, "Alca").AddComponent<DragGroup>();
        handle.parentTransform = group.transform;
        Begin();

        Input.mousePosition = new Vector3(12, 13, 0);
        // Grabbing at (12, 13) with the piece at (10, 10) stores an offset of (-2, -3).
        piece.SendMessage("OnMouseDown");
        Assert.False(neighbour.enabled);
        Input.mousePosition = new Vector3(22, 33, 0);
        piece.SendMessage("OnMouseDrag");
        // The drag keeps that offset: pointer (22, 33) plus (-2, -3) gives (20, 30).
        Assert.Equal(new Vector3(20, 30, 0), piece.transform.position);
        piece.SendMessage("OnMouseUp");
        // Releasing turns the sibling's collider back on.
        Assert.True(neighbour.enabled);

        Input.mousePosition = new Vector3(1, 1, 0);
        handle.gameObject.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(4, 5, 0);
        handle.gameObject.SendMessage("OnMouseDrag");
        // A DragGroup moves parentTransform rather than its own object. The group at the origin,
        // grabbed at (1, 1) and dragged to (4, 5), ends at (3, 4).
        Assert.Equal(new Vector3(3, 4, 0), group.transform.position);
    }

    [Fact]
    public void Dragging_ThePointerMovesThePlayer_HoveringButtonsMovesIronMan()
    {
        var question = Question();
        var look = question.AddComponent<LookAtClickPoint2d>();
        look.player = Child(question, "Jogador");
        look.player.transform.position = new Vector3(5, 5, 0);
        var right = Child(question, "btright").AddComponent<MoveIronManDireita>();
        var left = Child(question, "btleft").AddComponent<MoveIronManDireita>();
        var ironMan = Child(Child(question, "Ceu"), "IronMan");
        foreach (var button in new[] { right, left })
            (button.ironMan, button.botao, button.velocidade) = (ironMan, button.gameObject, 3);
        Begin();

        Input.mousePosition = new Vector3(1, 1, 0);
        Input.mouseButtonHeld = true;
        Run(0.02f);
        Input.mousePosition = new Vector3(3, 2, 0);
        Run(0.02f);
        // While the button is held the player follows the pointer's movement, not its position:
        // the move from (1, 1) to (3, 2) adds (2, 1) to (5, 5).
        Assert.Equal(new Vector3(7, 6, 0), look.player.transform.position);
        Input.mouseButtonHeld = false;
        Run(0.02f);
        Input.mousePosition = new Vector3(9, 9, 0);
        Run(0.02f);
        // Once the button is released, pointer moves no longer shift the player.
        Assert.Equal(new Vector3(7, 6, 0), look.player.transform.position);

        right.gameObject.SendMessage("OnMouseOver");
        right.gameObject.SendMessage("OnMouseOver");
        // Both buttons have the same component and speed 3, and two hovers over btright move
        // IronMan's x from 0 to 6.
        Assert.Equal(new Vector3(6, -55, 0), ironMan.transform.position);
        left.gameObject.SendMessage("OnMouseOver");
        // The only difference is the object's name: the one named btleft moves x back by
        // velocidade, from 6 to 3.
        Assert.Equal(new Vector3(3, -55, 0), ironMan.transform.position);
    }

    [Fact]
    public void DragToRelate_FiveDifferentRightDropsSucceed_AWrongDropFails()
    {
        var question = Question("Relacione");
        var pieces = new InterativaDragRelacione[5];
        for (var i = 0; i < 5; i++)
        {
            pieces[i] = Child(Child(question, "Pecas"), "Peca" + i).AddComponent<InterativaDragRelacione>();
            pieces[i].itselfname = "Alvo" + i;
            pieces[i].greencheck = Child(question, "Check" + i);
            pieces[i].greencheck.SetActive(false);
        }
        Begin();
        // Each piece expects a collider named like its itselfname. Entering "Alvo1" with piece 0
        // fails and logs both names with the fail count.
        pieces[0].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Alvo1"));
        Assert.Contains("Analytics: Relacione Fail {Dragged: Alvo0, Into: Alvo1, Fail number: 1}", Output);
        AssertFails(1);

        pieces[0].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Alvo0"));
        Assert.True(pieces[0].greencheck.activeSelf);
        for (var i = 0; i < 4; i++)
            pieces[i].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Alvo" + i));
        Assert.Equal("Relacione", Shown);
        pieces[4].gameObject.SendMessage("OnTriggerEnter2D", Collider<BoxCollider2D>("Alvo4"));
        Assert.Equal("Next", Shown);
    }

    [Fact]
    public void Assemble_MatchingPiecesJoin_ConnectionNumberJoinsSucceed()
    {
        var question = Question("Montar");
        question.AddComponent<InterativaMontar>().connectionNumber = 2;
        var board = Child(question, "Base");
        (GameObject group, GameObject part) Join(int matchId, Vector3 slotPosition)
        {
            // The slot sits under the board's part object and the piece under a draggable part of
            // its own group. Both get the same matchId, and the slot is marked slotPiece.
            var slot = Child(Child(board, "Parte" + matchId), "Encaixe", typeof(PieceMatcher), typeof(BoxCollider2D));
            slot.transform.position = slotPosition;
            Set(slot.GetComponent<PieceMatcher>(), "slotPiece", true);
            var group = Child(question, "Grupo" + matchId);
            var part = Child(group, "Parte");
            part.AddComponent<DragGroup>().parentTransform = group.transform;
            var piece = Child(part, "Peca", typeof(PieceMatcher), typeof(BoxCollider2D));
            slot.GetComponent<PieceMatcher>().matchId = piece.GetComponent<PieceMatcher>().matchId = matchId;
            // The collision is sent both ways, slot to piece and piece to slot.
            slot.SendMessage("OnCollisionEnter2D", new Collision2D { collider = piece.GetComponent<BoxCollider2D>() });
            piece.SendMessage("OnCollisionEnter2D", new Collision2D { collider = slot.GetComponent<BoxCollider2D>() });
            Run(0.02f);
            // After one frame both matcher objects are destroyed, which Unity's overloaded ==
            // reports as null.
            Assert.True(slot == null && piece == null);
            return (group, part);
        }
        Begin();
        var (group, part) = Join(1, new Vector3(40, 20, 0));
        // A join moves the part under the board, points its DragGroup at the board and places both
        // the part and its old group at the slot's position.
        Assert.Same(board.transform, part.transform.parent);
        Assert.Same(board.transform, part.GetComponent<DragGroup>().parentTransform);
        Assert.Equal(new Vector3(40, 20, 0), part.transform.position);
        Assert.Equal(new Vector3(40, 20, 0), group.transform.position);
        // One join out of a connectionNumber of 2 never succeeds, even after 2 s.
        Run(2f);
        Assert.Equal("Montar", Shown);

        Join(2, new Vector3(-30, 0, 0));
        // The second join succeeds between 1.42 s and 1.62 s after its collision, counting the
        // frame run inside Join.
        Run(1.4f);
        Assert.Equal("Montar", Shown);
        Run(0.2f);
        Assert.Equal("Next", Shown);
    }
}
