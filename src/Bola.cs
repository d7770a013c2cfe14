/*
 * Holds one ball's state: a type index 0–5 that picks a colour set of textures from Controller,
 * and a number tempo that picks which number texture is shown. The constructor and AtualizaTempo
 * read Controller's static textures, so Controller.Start must have loaded them before a Bola is
 * built or refreshed. When the ball dies, Morreu scatters ten particles, and each later
 * AtualizaParticula call moves them and counts tempoMorte down from 100.
 */
using UnityEngine;

[System.Serializable]
public class Bola {

    public bool ativo;
    public int tempo;
    public int tipo;
    public bool isContorno;
    public bool follow;
    public Rect rect;
    /// <summary>
    /// Rect is a struct, so this keeps the starting position even after rect changes.
    /// </summary>
    public Rect rectInicial;

    public Texture img;
    public Texture imgBolinha;    
    public Texture imgTempo;

    /// <summary>
    /// Ten particles with matching directions in dir (only x and y used); both stay all-zero until
    /// Morreu fills them.
    /// </summary>
    public Rect[] particulas;
    private Rect[] dir;

    public int tempoMorte;
    public bool morreu;

    private int i;
    private int velPart;

    public Bola(bool ativo, int tempo, int tipo, bool isContorno, Rect rect)
    {
        particulas = new Rect[10];
        dir = new Rect[10];

        tempoMorte = 100;
        
        velPart = 1;

        this.ativo = ativo;
        this.tempo = tempo;
        this.tipo = tipo;
        this.isContorno = isContorno;
        this.rect = rect;
        rectInicial = rect;

        // An inactive ball, or a tipo outside 0–5, gets no textures and leaves img, imgTempo and
        // imgBolinha null. tempo indexes a 26-entry array, so it must be in 0–25.
        if (ativo)
        {
            if (tipo == 0)
            {
                if (isContorno)
                    img = Controller.BolaContorno1;
                else
                    img = Controller.BolaPreenchimento1;
                imgTempo = Controller.tempoAmarelo[tempo];
                imgBolinha = Controller.Bolinha1;
            }
            else if (tipo == 1)
            {
                if (isContorno)
                    img = Controller.BolaContorno2;
                else
                    img = Controller.BolaPreenchimento2;
                imgTempo = Controller.tempoAzul[tempo];
                imgBolinha = Controller.Bolinha2;
            }
            else if (tipo == 2)
            {
                if (isContorno)
                    img = Controller.BolaContorno3;
                else
                    img = Controller.BolaPreenchimento3;
                imgTempo = Controller.tempoVerde[tempo];
                imgBolinha = Controller.Bolinha3;
            }
            else if (tipo == 3)
            {
                if (isContorno)
                    img = Controller.BolaContorno4;
                else
                    img = Controller.BolaPreenchimento4;
                imgTempo = Controller.tempoVermelho[tempo];
                imgBolinha = Controller.Bolinha4;
            }
            else if (tipo == 4)
            {
                if (isContorno)
                    img = Controller.BolaContorno5;
                else
                    img = Controller.BolaPreenchimento5;
                imgTempo = Controller.tempoRoxo[tempo];
                imgBolinha = Controller.Bolinha5;
            }
            else if (tipo == 5)
            {
                if (isContorno)
                    img = Controller.BolaContorno6;
                else
                    img = Controller.BolaPreenchimento6;
                imgTempo = Controller.tempoCinza[tempo];
                imgBolinha = Controller.Bolinha6;
            }
        }
    }

    /// <summary>
    /// Call after changing tempo so the shown number matches it; uses the constructor's
    /// tipo-to-colour mapping and does not check ativo.
    /// </summary>
    public virtual void AtualizaTempo()
    {
        if (tipo == 0)
        {
            imgTempo = Controller.tempoAmarelo[tempo];
        }
        else if (tipo == 1)
        {
            imgTempo = Controller.tempoAzul[tempo];
        }
        else if (tipo == 2)
        {
            imgTempo = Controller.tempoVerde[tempo];
        }
        else if (tipo == 3)
        {
            imgTempo = Controller.tempoVermelho[tempo];
        }
        else if (tipo == 4)
        {
            imgTempo = Controller.tempoRoxo[tempo];
        }
        else if (tipo == 5)
        {
            imgTempo = Controller.tempoCinza[tempo];
        }
    }

    /// <summary>
    /// Before Morreu every direction is zero, so only tempoMorte changes.
    /// </summary>
    public virtual void AtualizaParticula()
    {
        tempoMorte--;

        for (i = 0; i < 10; i++)
        {
            particulas[i].x += dir[i].x * velPart;
            particulas[i].y += dir[i].y * velPart;
        }
    }

    public virtual void Morreu()
    {
        morreu = true;        
        for (i = 0; i < 10; i++)
        {
            particulas[i] = new Rect(Random.Range(rect.x - 25, rect.x + 25), Random.Range(rect.y - 25, rect.y + 25), 10, 10);
            // Integer arguments make Random.Range exclude the upper bound, so each axis draws from
            // -5 to 4. A zero becomes 1 so no particle stalls on an axis, which makes 1 twice as
            // likely: a draw of (0, -3) becomes (1, -3).
            dir[i] = new Rect(Random.Range(-5, 5), Random.Range(-5, 5), 0, 0);
            if (dir[i].x == 0)
                dir[i].x = 1;
            if (dir[i].y == 0)
                dir[i].y = 1;
        }
    }
}
